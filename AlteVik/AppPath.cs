/*
 * Fixed relative locations of the settings file, the recent-file list and the caption folder,
 * exposed as read-only properties.
 */
namespace AlteVik
{
    public static class AppPath
    {
        const string DF_FILE_PATH_CONFIG = @"./config.ini";
        const string DF_FILE_PATH_RECENT = @"./recent.ini";
        const string DF_PATH_CAPTION = @"./Caption";

        #region 정적 프로퍼티
        public static string AppConfigFilePath
        {
            get { return DF_FILE_PATH_CONFIG; }
        }

        public static string AppRecentFilePath
        {
            get { return DF_FILE_PATH_RECENT; }
        }
        public static string AppCaptionPath
        {
            get { return DF_PATH_CAPTION; }
        }
        #endregion

    }
}
