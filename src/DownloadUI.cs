/*
 * Holds the download panel's fill image and progress text, both found through fixed child paths.
 * It shows the downloaded and total byte counts as megabytes, and a 0–1 progress fraction as the
 * bar fill and a percentage.
 */
using UnityEngine;
using UnityEngine.UI;

public class DownloadUI
{
    private Image FillImg;

    private Text ProgressText;

    public DownloadUI(GameObject ui)
    {
        FillImg = ui.transform.Find("LoadingBar/Fill").GetComponent<Image>();
        ProgressText = ui.transform.Find("LoadingBar/ProgressText").GetComponent<Text>();
    }

    public void SetDownloadGosState()
    {
        if (FillImg)
        {
            FillImg.gameObject.SetActive(true);
        }
        // Sets the bar and the text to zero before any real progress arrives.
        SetDownloadApkProgress(0f, 0f, 0f);
    }

    public void SetDownloadApkProgress(float current, float max, float progress)
    {
        Debug.Log("当前下载进度显示为：current ==" + current + "   max == " + max + "  progress == " + progress);
        if (FillImg)
        {
            FillImg.fillAmount = progress;
        }
        if (ProgressText)
        {
            // Byte counts are divided by 1,000,000 and progress is multiplied by 100. For example,
            // current 2500000, max 10000000 and progress 0.25 show 2.50M/10.00M and 25.00%.
            ProgressText.text = string.Format("正在下载  {0}M/{1}M  {2}%", (current / 1000000f).ToString("0.00"), (max / 1000000f).ToString("0.00"), (progress * 100f).ToString("0.00"));
        }
    }
}
