using System.Collections;
using System.IO;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Picks a picture file and shows it in an Image as a sprite, then calls the Lua callback with the
/// file's path and the caller's number.
/// </summary>
public class FileDialog
{
    // 打开系统的选图窗口; 选了图就显示到 image 上
    public static void OpenDialog(Image image, LuaFunction func)
    {
        OpenFileName ofn = new OpenFileName();
        ofn.filter = "Image(*.png;*.jpg)\0*.png;*.jpg\0";
        ofn.title = "Open";
        ofn.initialDir = Application.dataPath;
        if (!LocalDialog.GetOpenFileName(ofn) || string.IsNullOrEmpty(ofn.file))
            return;
        SetUIEditorImg(ofn.file, image, func);
    }

    public static void SetUIEditorImg(string path, Image image, LuaFunction func)
    {
        image.StartCoroutine(GetTuxture(path, 0, image, func));
    }

    public static IEnumerator GetTuxture(string path, int index, Image image, LuaFunction func)
    {
        yield return null;
        if (!File.Exists(path))
        {
            Debug.LogError("FileDialog: no file " + path);
            yield break;
        }
        Texture2D tex = new Texture2D(2, 2);
        tex.LoadImage(File.ReadAllBytes(path));
        image.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        if (func != null)
            func.Call(path, index);
    }
}
