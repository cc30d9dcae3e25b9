/*
 * Lets any thread queue actions that run on Unity's main thread. QueueOnMainThread appends under a
 * lock. Each Update takes the whole list and runs the actions outside the lock, and it logs any
 * exception so one failure does not stop the rest. Initialize must run first so a Loom object
 * exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Loom : MonoBehaviour
{
    static List<Action> mActions = new List<Action>();

    public static void Initialize()
    {
        if (FindObjectOfType<Loom>() == null)
        {
            DontDestroyOnLoad(new GameObject("Loom").AddComponent<Loom>().gameObject);
        }
    }

    public static void QueueOnMainThread(Action action)
    {
        lock (mActions)
        {
            mActions.Add(action);
        }
    }

    void Update()
    {
        List<Action> actions;
        lock (mActions)
        {
            // Swapping in a fresh list keeps the lock short, and actions queued while this batch
            // runs wait for the next frame.
            actions = mActions;
            mActions = new List<Action>();
        }

        foreach (Action action in actions)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                LogUtils.LogException(e);
            }
        }
    }
}
