/*
 * Each left mouse click starts a coroutine that yields once, creates an image folder under
 * persistentDataPath if needed, and captures the screen there as a JPG named by the current time
 * to the second.
 */
using System.Collections;
using UnityEngine;

public class C_SaveScreenImage : MonoBehaviour {
    public Texture2D texture;
    void Start()
    {
        texture = new Texture2D(Screen.width, Screen.height);
    }

    void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            StartCoroutine(SaveScreenImage());
        }
    }


    IEnumerator SaveScreenImage()
    {
        yield return new WaitForSeconds(0.0f);
        System.IO.Directory.CreateDirectory(Application.persistentDataPath + "/image");

        ScreenCapture.CaptureScreenshot(string.Format("{0}/image/ss_{1}.jpg", Application.persistentDataPath, System.DateTime.Now.ToString("yyyy.MM.dd-HH.mm.ss")));
    }
}
