namespace AlteVik
{
    /// <summary>
    /// Defaults that CMeasureInfo and CPortInfo start from.
    /// </summary>
    public static class CASGlobalDefault
    {
        public static class Param_Sys_Default
        {
            public const bool CHECK_ZERO = false;
            public const int MEASURE_CYCLE_TIME = 1000;
            public const int BAUDRATE = 9600;
            public const int DATABITS = 8;
        }
    }
}
