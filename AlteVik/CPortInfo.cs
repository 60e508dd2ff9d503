/*
 * Holds serial port settings in public fields; baud rate and data bits come from
 * Param_Sys_Default, with one stop bit and no parity.
 */
namespace AlteVik
{
    public class CPortInfo
    {
               
        #region Property
        /// <summary>
        ///         Baudrate
        /// </summary>
        public int Baudrate = CASGlobalDefault.Param_Sys_Default.BAUDRATE;

        /// <summary>
        ///         DataBit
        /// </summary>
        public int DataBits = CASGlobalDefault.Param_Sys_Default.DATABITS;

        /// <summary>
        ///         StopBit
        /// </summary>
        public System.IO.Ports.StopBits StopBits = System.IO.Ports.StopBits.One;

        /// <summary>
        ///         Parity
        /// </summary>
        public System.IO.Ports.Parity Parity = System.IO.Ports.Parity.None;
        #endregion

        /// <summary>
        /// Sets nothing, so each field keeps its initializer value until assigned.
        /// </summary>
        public CPortInfo( )
        {

        }
    }
}
