using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every screen controller: per-use reset for the owner and actions deferred by a number of updates.
/// </summary>
public class UIControllerBase : MonoBehaviour
{
    private readonly List<KeyValuePair<Action, int>> mNextUpdateActions = new List<KeyValuePair<Action, int>>();

    /// <summary>
    /// Drops what the owner attached (event handlers) so a pooled or reused controller does not call an old owner.
    /// </summary>
    public virtual void ClearContext()
    {
    }

    /// <summary>
    /// Runs the action in the update that comes <paramref name="updates"/> updates from now.
    /// </summary>
    public void ExcuteNextUpdate(Action action, int updates = 1)
    {
        mNextUpdateActions.Add(new KeyValuePair<Action, int>(action, updates));
    }

    protected virtual void Update()
    {
        if (mNextUpdateActions.Count == 0)
        {
            return;
        }
        // Actions queued while these run wait for a later update.
        var due = new List<Action>();
        var pending = mNextUpdateActions.ToArray();
        mNextUpdateActions.Clear();
        foreach (var item in pending)
        {
            if (item.Value <= 1)
            {
                due.Add(item.Key);
            }
            else
            {
                mNextUpdateActions.Add(new KeyValuePair<Action, int>(item.Key, item.Value - 1));
            }
        }
        foreach (var action in due)
        {
            action();
        }
    }
}
