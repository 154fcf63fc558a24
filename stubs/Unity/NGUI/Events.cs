// Stand-in for the NGUI plug-in's UIEventListener and EventDelegate.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Raises onClick when its object gets the "OnClick" message (a host's click).</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    public static UIEventListener Get(GameObject go)
    {
        var listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

/// <summary>A callback in a list (onChange, onFinished). A prefab keeps it as target and method name, so a clone
/// calls the method on the cloned target.</summary>
[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    public MonoBehaviour target;
    public string methodName;
    public bool oneShot;

    [NonSerialized] Callback mCallback;

    public EventDelegate() { }

    public EventDelegate(Callback call)
    {
        mCallback = call;
        if (call.Target is MonoBehaviour mb)
        {
            target = mb;
            methodName = call.Method.Name;
        }
    }

    public void Execute()
    {
        if (mCallback != null) mCallback();
        else if (target != null && !string.IsNullOrEmpty(methodName)) Engine.Invoke(target, methodName, null);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    /// <summary>Adds the callback unless it is already there; a oneShot one is removed after it runs.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        foreach (var d in list)
            if (d.mCallback != null && d.mCallback.Equals(callback)) return d;
        var added = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(added);
        return added;
    }

    internal static void Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        list.Add(new EventDelegate(callback));
    }

    internal static void Execute(List<EventDelegate> list)
    {
        foreach (var d in list.ToArray())
        {
            if (d.oneShot) list.Remove(d);
            d.Execute();
        }
    }
}
