// Stands in for the Windows common dialog (comdlg32.dll GetOpenFileName), the file picker of the PC
// build. The picker is a device: this stand-in logs the request and answers that nothing was picked.
using UnityEngine;

public class OpenFileName
{
    public string filter;
    public string file;
    public string title;
    public string initialDir;
}

public static class LocalDialog
{
    public static bool GetOpenFileName(OpenFileName ofn)
    {
        Debug.Log("[device] GetOpenFileName " + ofn.title + " " + ofn.initialDir + ": nothing picked");
        return false;
    }
}
