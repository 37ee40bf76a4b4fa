/*
 * Creates the download progress panel the first time Show is called and passes progress values on
 * to it. Show builds the panel from the Prefab/DownloadUI resource under the UIRoot object. It
 * does nothing while uiObject still exists. Progress calls made before Show find downloadUI null
 * and are dropped.
 */
using UnityEngine;

public class DownloadMgr : Singleton<DownloadMgr>
{
    private DownloadUI downloadUI;

    private GameObject uiObject;

    public void Show()
    {
        if (uiObject == null)
        {
            GameObject prefab = Resources.Load("Prefab/DownloadUI") as GameObject;
            uiObject = Object.Instantiate(prefab);
            Transform parent = GameObject.Find("UIRoot").transform;
            // With worldPositionStays false, the prefab keeps its local layout relative to UIRoot
            // instead of keeping its world transform. The next two lines then reset its local
            // position and scale.
            uiObject.transform.SetParent(parent, worldPositionStays: false);
            uiObject.transform.localPosition = Vector3.zero;
            uiObject.transform.localScale = Vector3.one;
            if (uiObject != null)
            {
                downloadUI = new DownloadUI(uiObject);
                if (downloadUI != null)
                {
                    downloadUI.SetDownloadGosState();
                }
            }
        }
    }

    public void SetDownloadApkProgress(float current, float max, float progress)
    {
        if (downloadUI != null)
        {
            downloadUI.SetDownloadApkProgress(current, max, progress);
        }
    }
}
