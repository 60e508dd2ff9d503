using System;

namespace AlteVik
{    
    /// <summary>
    /// Measurement options. CheckZero and CycleTime start from Param_Sys_Default, ZeroRange starts
    /// at 1.0 and Type at AllSave.
    /// </summary>
    public class CMeasureInfo
    {
        #region Property
        /// <summary>
        ///         측정방법
        /// </summary>
        public MeasureType   Type = MeasureType.AllSave;

        /// <summary>
        ///         TareCheck
        /// </summary>
        public bool CheckZero  = CASGlobalDefault.Param_Sys_Default.CHECK_ZERO;

        /// <summary>
        ///         Tare      
        /// </summary>
        public double ZeroRange = 1.0;
        #endregion
       
        /// <summary>
        ///     Measure Cycle Time
        /// </summary>
        public int CycleTime = CASGlobalDefault.Param_Sys_Default.MEASURE_CYCLE_TIME;
    }
}
