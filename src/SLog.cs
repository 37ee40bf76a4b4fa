using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The client's logger and log uploader. debug, info and error have the levels 0, 1 and 2; a line
/// is written through Debug only when its level is at least priority (config key "LogPriority").
/// </summary>
public static class SLog
{
    public static int priority = 0;

    public static void debug(string msg)
    {
        if (priority <= 0) Debug.Log(msg);
    }

    public static void info(string msg)
    {
        if (priority <= 1) Debug.Log(msg);
    }

    public static void error(string msg)
    {
        if (priority <= 2) Debug.LogError(msg);
    }

    /// <summary>
    /// Posts msg to GameConfig.catrack from GameMain's coroutines. onDone, when given, gets null on
    /// success or the error text. The post leaves on the next frame, so a report taken in Awake
    /// before loadConfig still goes to the configured server. A failure is logged below error level:
    /// GameMain.LogCallback would send an error line again.
    /// </summary>
    public static void sendClientLog(string msg, Action<string> onDone)
    {
        if (GameMain.instance == null)
        {
            if (onDone != null) onDone("no GameMain");
            return;
        }
        GameMain.instance.StartCoroutine(postClientLog(msg, onDone));
    }

    static IEnumerator postClientLog(string msg, Action<string> onDone)
    {
        yield return null;
        using (UnityWebRequest req = UnityWebRequest.Post(GameConfig.catrack, msg))
        {
            yield return req.SendWebRequest();
            string err = null;
            if (req.isNetworkError || req.isHttpError)
            {
                err = string.IsNullOrEmpty(req.error) ? "send failed" : req.error;
                info("sendClientLog failed: " + err);
            }
            if (onDone != null) onDone(err);
        }
    }

    /// <summary>
    /// One GET of url; cb, when given, gets the reply text, or null when the request failed.
    /// </summary>
    public static IEnumerator httpGet(string url, Action<string> cb)
    {
        using (UnityWebRequest req = UnityWebRequest.Get(url))
        {
            yield return req.SendWebRequest();
            string text = null;
            if (req.isNetworkError || req.isHttpError)
            {
                info("httpGet failed: " + url + " " + req.error);
            }
            else
            {
                text = req.downloadHandler.text;
                info("httpGet ok: " + url);
            }
            if (cb != null) cb(text);
        }
    }
}
