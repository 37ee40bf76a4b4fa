namespace com.zenveren.common
{
    /// <summary>
    /// The photo album agent, one per process.
    /// </summary>
    public class C_PhotoAlbumActivity
    {
        private static C_PhotoAlbumActivity instance;

        public static C_PhotoAlbumActivity GetInstamce()
        {
            if (instance == null)
            {
                instance = new C_PhotoAlbumActivity();
            }
            return instance;
        }
    }
}
