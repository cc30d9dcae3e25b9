/*
 * Frame-driven timers. TimerManager keeps a static list of TimeLine entries, and each Update
 * advances every entry that is still registered by Time.deltaTime. A TimeLine fires its callback
 * every CallbackInterval milliseconds. On reaching its duration it unregisters itself, then calls
 * back one last time. Every change to the list is locked, and Update ticks a snapshot, so
 * callbacks may add or remove timers. Initialize must run once so the component that drives
 * updates exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TimeLine
{
    internal ulong mId;
    internal float mDuration;
    /// <summary>
    /// Seconds elapsed, which can run past mDuration on the last frame.
    /// </summary>
    internal float mPassed;
    /// <summary>
    /// Milliseconds at which the last interval callback was due, not the time it actually fired.
    /// </summary>
    internal float mLastCallback;
    internal Action<TimeLine> mCallback;

    internal TimeLine(ulong id, float duration, Action<TimeLine> callback, bool clockwise, int callbackInterval)
    {
        mId = id;
        mDuration = duration;
        mCallback = callback;
        Clockwise = clockwise;
        CallbackInterval = callbackInterval;
    }

    // milliseconds between two callbacks
    public int CallbackInterval { get; set; }

    public bool Clockwise { get; private set; }

    // seconds left, or passed when Clockwise
    public float Countdown
    {
        get
        {
            // Clamped at both ends: with duration 10 and 12.3 s passed, a countdown shows 0 and a
            // clockwise timer shows 10.
            return Clockwise ? Math.Min(mPassed, mDuration) : Math.Max(mDuration - mPassed, 0f);
        }
    }

    public bool IsEnd()
    {
        return mPassed >= mDuration;
    }

    public void Destroy()
    {
        TimerManager.UnRegister(this);
    }

    /// <summary>
    /// Fires at most one interval callback per frame. Example: with a 1000 ms interval and 300 ms
    /// frames, the callbacks come at 1200 and 2100 ms, because mLastCallback moves up by the
    /// interval and not to the current time, so late frames do not push the schedule back.
    /// </summary>
    internal void Tick(float deltaTime)
    {
        mPassed += deltaTime;
        // The end check comes first, so the final frame fires once with IsEnd true even if an
        // interval was also due. Unregistering before the callback stops this timer from ticking
        // again, even if the callback fails.
        if (IsEnd())
        {
            TimerManager.UnRegister(this);
            mCallback(this);
            return;
        }

        if (mPassed * 1000f >= mLastCallback + CallbackInterval)
        {
            mLastCallback += CallbackInterval;
            mCallback(this);
        }
    }
}

public class TimerManager : MonoBehaviour
{
    static List<TimeLine> mTimeLines = new List<TimeLine>();
    static ulong mNextId = 0;

    public static void Initialize()
    {
        if (FindObjectOfType<TimerManager>() == null)
        {
            DontDestroyOnLoad(new GameObject("TimerManager").AddComponent<TimerManager>().gameObject);
        }
    }

    static TimeLine Add(float duration, Action<TimeLine> callback, bool clockwise, int callbackInterval = 1000)
    {
        lock (mTimeLines)
        {
            // Ids start at 1 because the counter is incremented first.
            TimeLine timeLine = new TimeLine(++mNextId, duration, callback, clockwise, callbackInterval);
            mTimeLines.Add(timeLine);
            return timeLine;
        }
    }

    /// <summary>
    /// interval is in seconds and becomes milliseconds here. An infinite duration never ends, so
    /// interval 2 fires about every 2000 ms until UnRegister gets the returned id.
    /// </summary>
    public static ulong RegisterPermanent(long interval, Action callback)
    {
        return Add(float.PositiveInfinity, t => callback(), false, (int)(interval * 1000)).mId;
    }

    /// <summary>
    /// The duration is in seconds with the default 1000 ms interval, so 3 seconds gives callbacks
    /// near 1 s and 2 s and a final one at 3 s.
    /// </summary>
    public static TimeLine Register(long seconds, Action<TimeLine> callback, bool clockwise)
    {
        return Add(seconds, callback, clockwise);
    }

    /// <summary>
    /// 1500 ms gives a 1.5 s duration, with one interval callback near 1000 ms and a final one at
    /// the end.
    /// </summary>
    public static TimeLine RegisterMsec(long msec, Action<TimeLine> callback)
    {
        return Add(msec / 1000f, callback, false);
    }

    public static void UnRegister(ulong timerId)
    {
        lock (mTimeLines)
        {
            mTimeLines.RemoveAll(t => t.mId == timerId);
        }
    }

    public static void UnRegister(TimeLine timeLine)
    {
        lock (mTimeLines)
        {
            mTimeLines.Remove(timeLine);
        }
    }

    public static void Clear()
    {
        lock (mTimeLines)
        {
            mTimeLines.Clear();
        }
    }

    void Update()
    {
        TimeLine[] timeLines;
        lock (mTimeLines)
        {
            timeLines = mTimeLines.ToArray();
        }

        foreach (TimeLine timeLine in timeLines)
        {
            // A callback earlier in this frame may have removed this entry, so it is checked again
            // before ticking.
            bool live;
            lock (mTimeLines)
            {
                live = mTimeLines.Contains(timeLine);
            }

            if (live)
            {
                // Exceptions are logged per timer, so one failing callback does not stop the
                // others this frame.
                try
                {
                    timeLine.Tick(Time.deltaTime);
                }
                catch (Exception e)
                {
                    LogUtils.LogException(e);
                }
            }
        }
    }
}
