/// <summary>
/// Where optional files are downloaded from: optUrl_1 + downloadModel + file name, optUrl_2 on the
/// retry. downloadModel stays null until ResourceManager.requestRes sets it to the platform name.
/// </summary>
public static class AssetBundleUpdator
{
    public static string downloadModel;
    public static string optUrl_1;
    public static string optUrl_2;
}
