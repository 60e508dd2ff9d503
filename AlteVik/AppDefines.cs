/*
 * Holds a fixed 16-colour palette and the enumerations that configuration loading casts INI
 * integers into. Values such as CHART_TYPE, TYPE and DEC_POINT are cast straight to these enums,
 * so member order and explicit values decide what each stored number means.
 */
using System.Drawing;

namespace AlteVik
{
    public static class AppDefines
    {
        /// <summary>
        /// Line colours for graphs without LINE_COLOR; LoadConfigGraph takes index 0 to 15.
        /// </summary>
        public static Color[] DefaultColor()
        {
            // A new array is built on every call, so changing it affects no other caller. Its 16
            // entries line up with the 16 graph slots.
            return new Color[]
            {
                Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Magenta, Color.Teal,
                Color.Navy, Color.Olive, Color.Maroon, Color.DarkCyan, Color.Gold, Color.Gray, Color.DeepPink, Color.Black
            };
        }
    }

    public enum AppCountryCodeName
    {
        AutoDetect,
        UN,
        KR
    }

    public enum AppMode
    {
        Working,
        Stop,
        NoCreateFile,
        CreatedNewFile,
        OpendFile
    }

    public enum ChartType
    {
        FastLine,
        Line,
        Area,
        CurvedLine,
        CurvedArea,
    }

    public enum DecimalPointType
    {
        /// <summary>
        /// Auto is -1, outside the digit counts 0 to 3. LoadConfigOption uses it as the DEC_POINT
        /// default.
        /// </summary>
        Auto = -1,
        None = 0,
        One,
        Two,
        Three

    }


    public enum SummaryType
    {
        HIGH,
        LOW,
        AVG,
        DEV,
        COUNT,

    }
    public enum MeasureType
    {
        AllSave = 0,
        Cycle = 1,
        Stable = 2
    }
}
