// Stand-in for the iTween plug-in: Hash and ValueTo (from, to, time, onupdate, onupdatetarget).
using System;
using System.Collections;
using UnityEngine;

/// <summary>A running ValueTo: each frame sends the value, moved linearly from "from" to "to" over "time" seconds,
/// to the "onupdate" method of "onupdatetarget", then removes itself.</summary>
public class iTween : MonoBehaviour
{
    float mFrom;
    float mTo;
    float mTime;
    float mElapsed;
    string mOnUpdate;
    GameObject mUpdateTarget;

    /// <summary>Key/value pairs into a Hashtable.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(args.Length / 2);
        for (int i = 0; i < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.mFrom = Convert.ToSingle(args["from"]);
        tween.mTo = Convert.ToSingle(args["to"]);
        tween.mTime = Convert.ToSingle(args["time"]);
        tween.mOnUpdate = args["onupdate"] as string;
        tween.mUpdateTarget = (GameObject)args["onupdatetarget"];
    }

    void Update()
    {
        mElapsed += Time.deltaTime;
        float t = mTime > 0f ? Math.Min(1f, mElapsed / mTime) : 1f;
        mUpdateTarget.SendMessage(mOnUpdate, mFrom + (mTo - mFrom) * t);
        if (t >= 1f) Destroy(this);
    }
}
