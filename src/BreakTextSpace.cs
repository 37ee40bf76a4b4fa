/*
 * Whenever the attached Text's vertices are marked dirty, rewrites its ordinary spaces as no-break
 * spaces.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class BreakTextSpace : MonoBehaviour
{
    private Text text;
    static readonly string no_break_space = "\u00A0";

    void Awake()
    {
        text = GetComponent<Text>();
        text.RegisterDirtyVerticesCallback(OnTextChange);
    }

    void OnTextChange()
    {
        // Once no space remains, nothing is reassigned, so the callback stops re-triggering
        // itself.
        if (text.text.Contains(" "))
        {
            text.text = text.text.Replace(" ", no_break_space);
        }
    }
}
