/*
 * Reads config.ini and recent.ini through WinAPI into the static AppInformation properties.
 * LoadAppConfiguration checks that config.ini exists, then loads only the language and the picture
 * background. The graph, measure, option, new-file, common-graph and recent-file settings each
 * have their own public loader. Loaders replace their AppInformation object or values, falling
 * back to hard-coded defaults for missing keys. Integer reads throw FileNotFoundException when
 * config.ini is absent, and malformed numbers throw from the parse calls, so these loaders depend
 * on a present, well-formed file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Drawing.Printing;


namespace AlteVik
{
    public class AppInitialize
    {
        /// <summary>
        /// Caps on how many DATA_nn keys LoadConfigRecentFile reads from the FOLDER and FILE
        /// sections of recent.ini.
        /// </summary>
        public const int DF_MAX_RECENT_FOLDER_COUNT = 5;
        public const int DF_MAX_RECENT_FILE_COUNT = 30;

        private const string DF_INI_SESSION_APP = "APP";
        private const string DF_INI_KEY_LANGUAGE = "LANGUAGE";

        private const string DF_INI_SESSION_PICTUREBOX = "Image_BackColor";
        private const string DF_INI_KEY_PIC_BK_COLOR = "Back_Color";

        /// <summary>
        /// Section name format filled with a 1-based index: graph slot 0 reads section GRAPH1, and
        /// slot 15 reads GRAPH16.
        /// </summary>
        private const string DF_INI_SESSION_PICTUREBOX_GRAPH = "GRAPH{0}";
        private const string DF_INI_KEY_PIC_GRAPH_LINE_THICKNESS = "LINE_THICKNESS";
        private const string DF_INI_KEY_PIC_GRAPH_LINE_STYLE = "LINE_STYLE";
        private const string DF_INI_KEY_PIC_GRAPH_LINE_COLOR = "LINE_COLOR";
        private const string DF_INI_KEY_PIC_GRAPH_TYPE = "CHART_TYPE";

        private const string DF_INI_SESSION_MEASURE = "MEASURE";
        private const string DF_INI_KEY_MEASURE_TYPE = "TYPE";
        private const string DF_INI_KEY_MEASURE_ZERO_CHECK = "ZERO_CHECK";
        private const string DF_INI_KEY_MEASURE_ZERO_RANGE = "ZERO_RANGE";
        private const string DF_INI_KEY_MEASURE_CYCLE_TIME = "CYCLE_TIME";

        private const string DF_INI_SESSION_OPTION = "OPTION";
        private const string DF_INI_KEY_OPTION_DEC_POINT = "DEC_POINT";
        private const string DF_INI_KEY_OPTION_WEIGHT_UNIT = "WEIGHT_UNIT";

        private const string DF_INI_SESSION_NEW = "NEW_FILE";
        private const string DF_INI_KEY_NEW_AUTO_NAME = "AUTO_MAKE_FILENAME";
        private const string DF_INI_KEY_NEW_FILE_PATH = "FILE_PATH";

        private const string DF_INI_SESSION_MEASURE_GRAPH = "CHART_OPTION";
        private const string DF_INI_KEY_GRAPH_X_AUTO = "X_AUTO";
        private const string DF_INI_KEY_GRAPH_X_COUNT = "X_COUNT";
        private const string DF_INI_KEY_GRAPH_Y_AUTO = "Y_AUTO";
        private const string DF_INI_KEY_GRAPH_Y_MIN = "Y_MIN";
        private const string DF_INI_KEY_GRAPH_Y_MAX = "Y_MAX";

        private const string DF_INI_SESSION_RECENT_FOLDER = "FOLDER";
        private const string DF_INI_SESSION_RECENT_FILE = "FILE";

        #region Config.ini
        /// <summary>
        /// Load Application ini File.
        /// </summary>
        public static bool LoadAppConfiguration()
        {
            // When the file is missing this returns false and loads nothing, leaving Language and
            // PictureBoxInfo untouched.
            if(System.IO.File.Exists(AppPath.AppConfigFilePath) == false)
            {
                return false;
            }

            // 국가코드
            // 플랫폼 번역
            LoadLanguageSetting();

            // 프로그램 시작 배경
            LoadImageBackColor();

            return true;
        }

        public static void LoadLanguageSetting()
        {
            // A missing or unrecognised LANGUAGE value becomes AutoDetect, which caption lookup
            // later resolves from the thread culture.
            AppInformation.Language = WinAPI.GetInIStrValue(DF_INI_SESSION_APP, DF_INI_KEY_LANGUAGE
                                                            , string.Empty, AppPath.AppConfigFilePath).ToEnum(AppCountryCodeName.AutoDetect);
        }

        public static void LoadImageBackColor()
        {
            // A missing key gives white.
            string strIniBackColor = "255,255,255";
            string[] strBackColor;

            strIniBackColor = WinAPI.GetInIStrValue(DF_INI_SESSION_PICTUREBOX, DF_INI_KEY_PIC_BK_COLOR
                                                    , strIniBackColor, AppPath.AppConfigFilePath);
            // PictureBoxInfo is replaced before parsing, so if parsing throws it holds a new
            // object without the configured colour.
            AppInformation.PictureBoxInfo = new CPictureBoxInfo();

            strBackColor = strIniBackColor.Split(',');
            // Expects "R,G,B" and ignores any extra parts. Fewer than three parts throw
            // IndexOutOfRangeException, non-numbers throw FormatException, and values outside
            // 0-255 make FromArgb throw.
            AppInformation.PictureBoxInfo.ImageBackColor = System.Drawing.Color.FromArgb(int.Parse(strBackColor[0]), int.Parse(strBackColor[1]), int.Parse(strBackColor[2]));
        }

        public static void LoadConfigGraph()
        {
            int i;
            int tempInt = 0;
            string tempString = string.Empty;
            // Always 16 slots, matching the 16 palette colours, so index i stays valid in the
            // fallback below.
            AppInformation.GraphInfo = new CGraphInfo[16];

            for (i = 0; i < AppInformation.GraphInfo.Length; i++)
            {
                CGraphInfo gInfo = new CGraphInfo();

                string strSession;

                strSession = string.Format(DF_INI_SESSION_PICTUREBOX_GRAPH, (i + 1));

                //Line Thickness
                tempInt = WinAPI.GetInIIntValue(strSession, DF_INI_KEY_PIC_GRAPH_LINE_THICKNESS, 1, AppPath.AppConfigFilePath);
                gInfo.LineThickness = tempInt;

                //Line Style
                tempInt = WinAPI.GetInIIntValue(strSession, DF_INI_KEY_PIC_GRAPH_LINE_STYLE, 0, AppPath.AppConfigFilePath);
                // The integer is cast directly: 0 is Solid, 1 Dash, 2 Dot, 3 DashDot, 4
                // DashDotDot. It is not range-checked.
                gInfo.LineStyle = (DashStyle)tempInt;

                //Line Color
                tempString = WinAPI.GetInIStrValue(strSession, DF_INI_KEY_PIC_GRAPH_LINE_COLOR, "", AppPath.AppConfigFilePath);
                string[] ss;
                ss = tempString.Split(',');
                // A custom colour needs exactly three comma-separated parts, e.g. "0,128,255". An
                // empty or differently shaped value uses the palette colour for slot i. Three
                // non-numeric parts still throw from Convert.ToInt32.
                if (tempString != "" && ss.Length == 3)
                {
                    gInfo.LineColor = Color.FromArgb(Convert.ToInt32(ss[0]), Convert.ToInt32(ss[1]), Convert.ToInt32(ss[2]));
                }
                else
                {
                    gInfo.LineColor = AppDefines.DefaultColor()[i];
                }             

                //Area
                tempInt = WinAPI.GetInIIntValue(strSession, DF_INI_KEY_PIC_GRAPH_TYPE, 0, AppPath.AppConfigFilePath);
                // By ChartType declaration order: 0 FastLine, 1 Line, 2 Area, 3 CurvedLine, 4
                // CurvedArea.
                gInfo.ChartType = (ChartType)tempInt;

                AppInformation.GraphInfo[i] = gInfo;
            }
        }

        public static void LoadConfigMeasure()
        {
            int tempInt = 0;
            string tempString = string.Empty;

            AppInformation.MeasureInfo = new CMeasureInfo();

            tempInt = WinAPI.GetInIIntValue(DF_INI_SESSION_MEASURE, DF_INI_KEY_MEASURE_TYPE, 0, AppPath.AppConfigFilePath);
            AppInformation.MeasureInfo.Type = (MeasureType)tempInt;

            tempInt = WinAPI.GetInIIntValue(DF_INI_SESSION_MEASURE, DF_INI_KEY_MEASURE_ZERO_CHECK, 0, AppPath.AppConfigFilePath);
            // Any non-zero integer means true. A missing key or 0 means false.
            AppInformation.MeasureInfo.CheckZero = Convert.ToBoolean(tempInt);

            tempString = WinAPI.GetInIStrValue(DF_INI_SESSION_MEASURE, DF_INI_KEY_MEASURE_ZERO_RANGE, "0.1", AppPath.AppConfigFilePath);
            double dRange = 0;
            // Text that does not parse leaves dRange at 0, not 0.1. The 0.1 default applies only
            // when the key is absent.
            double.TryParse(tempString, out dRange );
            AppInformation.MeasureInfo.ZeroRange = dRange;

            // The default applies only when the key is absent.
            tempInt = WinAPI.GetInIIntValue(DF_INI_SESSION_MEASURE, DF_INI_KEY_MEASURE_CYCLE_TIME, CASGlobalDefault.Param_Sys_Default.MEASURE_CYCLE_TIME, AppPath.AppConfigFilePath);
            AppInformation.MeasureInfo.CycleTime = tempInt;

        }

        public static void LoadConfigOption()
        {
            // A missing DEC_POINT gives Auto (-1), and 0 to 3 map to None through Three. Other
            // integers are cast unchecked.
            AppInformation.DecimalPoint = (DecimalPointType)WinAPI.GetInIIntValue(DF_INI_SESSION_OPTION, DF_INI_KEY_OPTION_DEC_POINT, (int)DecimalPointType.Auto, AppPath.AppConfigFilePath);
            AppInformation.WeightUnit = WinAPI.GetInIStrValue(DF_INI_SESSION_OPTION, DF_INI_KEY_OPTION_WEIGHT_UNIT, "g", AppPath.AppConfigFilePath);
        }

        public static void LoadConfigNewDialog()
        {
            string tempString = string.Empty;
            // The default of 1 keeps automatic file naming on unless the file stores 0.
            AppInformation.AutoMakeFileName = Convert.ToBoolean(WinAPI.GetInIIntValue(DF_INI_SESSION_NEW, DF_INI_KEY_NEW_AUTO_NAME, 1, AppPath.AppConfigFilePath));
            tempString = WinAPI.GetInIStrValue(DF_INI_SESSION_NEW, DF_INI_KEY_NEW_FILE_PATH, "", AppPath.AppConfigFilePath);

            if (tempString == "")
            {
                // An empty or missing FILE_PATH falls back to a fixed subfolder of the user's
                // documents folder, ending in Application.ProductName.
                tempString = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Fabrikam", Application.ProductName);
            }
            AppInformation.DefaultFilePath = tempString;
        }

        public static void LoadConfigCommonGraph()
        {
            int tempInt = 0;
            string tempString = string.Empty;

            AppInformation.GraphCommonInfo = new CGraphCommonInfo();

            tempInt = WinAPI.GetInIIntValue(DF_INI_SESSION_MEASURE_GRAPH, DF_INI_KEY_GRAPH_X_AUTO, 1, AppPath.AppConfigFilePath);
            AppInformation.GraphCommonInfo.X_Axis_Auto = Convert.ToBoolean(tempInt);

            // Missing keys give an automatic X axis of 500 points.
            tempInt = WinAPI.GetInIIntValue(DF_INI_SESSION_MEASURE_GRAPH, DF_INI_KEY_GRAPH_X_COUNT, 500, AppPath.AppConfigFilePath);
            AppInformation.GraphCommonInfo.X_Axis_Count = tempInt;

            tempInt = WinAPI.GetInIIntValue(DF_INI_SESSION_MEASURE_GRAPH, DF_INI_KEY_GRAPH_Y_AUTO, 1, AppPath.AppConfigFilePath);
            AppInformation.GraphCommonInfo.Y_Axis_Auto = Convert.ToBoolean(tempInt);

            tempString = WinAPI.GetInIStrValue(DF_INI_SESSION_MEASURE_GRAPH, DF_INI_KEY_GRAPH_Y_MIN, "0", AppPath.AppConfigFilePath);
            AppInformation.GraphCommonInfo.Y_Axis_Min = Convert.ToDouble(tempString);

            tempString = WinAPI.GetInIStrValue(DF_INI_SESSION_MEASURE_GRAPH, DF_INI_KEY_GRAPH_Y_MAX, "100", AppPath.AppConfigFilePath);
            AppInformation.GraphCommonInfo.Y_Axis_Max = Convert.ToDouble(tempString);

        }

        /// <summary>
        /// Reads up to 5 folders and 30 files under keys DATA_01, DATA_02 and onward. Each list
        /// stops at the first empty or missing key: with DATA_01 and DATA_03 set but DATA_02
        /// missing, only one entry is kept. A missing recent.ini yields empty lists.
        /// </summary>
        public static void LoadConfigRecentFile()
        {
            string tempString = string.Empty;
            string strKey;
            int i;

            List<string> strRecentFolder = new List<string>();
            List<string> strRecentFile = new List<string>();
            
            for (i = 1; i <= AppInitialize.DF_MAX_RECENT_FOLDER_COUNT; i++)
            {
                // D2 pads to two digits: 1 becomes DATA_01 and 30 becomes DATA_30.
                strKey = string.Format(@"DATA_{0}", i.ToString("D2"));
                tempString = WinAPI.GetInIStrValue(DF_INI_SESSION_RECENT_FOLDER, strKey, "", AppPath.AppRecentFilePath);

                if (string.IsNullOrEmpty(tempString))
                {
                    break;
                }
                else
                {
                    strRecentFolder.Add(tempString);
                }
            }

            for (i = 1; i <= AppInitialize.DF_MAX_RECENT_FILE_COUNT; i++)
            {
                strKey = string.Format(@"DATA_{0}", i.ToString("D2"));
                tempString = WinAPI.GetInIStrValue(DF_INI_SESSION_RECENT_FILE, strKey, "", AppPath.AppRecentFilePath);

                if (string.IsNullOrEmpty(tempString))
                {
                    break;
                }
                else
                {
                    strRecentFile.Add(tempString);
                }
            }

            // Both arrays are assigned even when empty, so readers get a zero-length array rather
            // than null.
            AppInformation.RecentFolder = strRecentFolder.ToArray();
            AppInformation.RecentFile   = strRecentFile.ToArray();
        }
        #endregion

    }
}
