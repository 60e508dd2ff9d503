/*
 * Static, process-wide settings. AppInitialize's loaders fill several of these properties from
 * config.ini and recent.ini. Each stays null or default until something assigns it, so it must be
 * loaded before it is read.
 */
using System.Windows.Forms;

namespace AlteVik
{
    public class AppInformation
    {
        public static AppCountryCodeName Language { get; set; }
        public static int DeviceCount { get; set; }
        public static CDeviceInfo[] DeviceInfo { get; set; }
        public static CPortInfo PortInfo { get; set; }

        public static CGraphInfo[] GraphInfo { get; set; }
        public static CPictureBoxInfo PictureBoxInfo { get; set; }

        public static CGraphCommonInfo GraphCommonInfo { get; set; }
        public static CMeasureInfo MeasureInfo { get; set; }
        public static DecimalPointType DecimalPoint { get; set; }
        public static string WeightUnit { get; set; }
        public static bool AutoMakeFileName { get; set; }
        public static string DefaultFilePath { get; set; }

        public static string[] RecentFolder { get; set; }
        public static string[] RecentFile { get; set; }

    }
}
