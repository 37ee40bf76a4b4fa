using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Timer callbacks: AddCallback calls back after each interval seconds, repeat times (0 repeats without end), on
/// scaled or unscaled time. Nothing else pumps it, so a hidden runner object drives it from the frame loop.
/// </summary>
public static class Tick
{
    private class Item
    {
        public Action callback;
        public float interval;
        public uint repeat;
        public bool useUnscaledTime;
        public float next;
    }

    private class Runner : MonoBehaviour
    {
        void Update()
        {
            Tick.Update();
        }
    }

    private static readonly List<Item> items = new List<Item>();
    private static Runner runner;

    public static void AddCallback(Action callback, float interval = 0f, uint repeat = 1, bool useUnscaledTime = false)
    {
        if (runner == null)
        {
            // A new runner means the old scene is gone, and its callbacks with it.
            items.Clear();
            GameObject go = new GameObject("Tick");
            go.hideFlags = HideFlags.HideAndDontSave;
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<Runner>();
        }
        items.Add(new Item { callback = callback, interval = interval, repeat = repeat, useUnscaledTime = useUnscaledTime, next = Now(useUnscaledTime) + interval });
    }

    private static float Now(bool useUnscaledTime)
    {
        return useUnscaledTime ? Time.unscaledTime : Time.time;
    }

    private static void Update()
    {
        foreach (Item item in items.ToArray())
        {
            if (Now(item.useUnscaledTime) < item.next)
                continue;
            if (item.repeat == 1)
                items.Remove(item);
            else
            {
                if (item.repeat > 1)
                    item.repeat--;
                item.next += item.interval;
            }
            try
            {
                item.callback();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
