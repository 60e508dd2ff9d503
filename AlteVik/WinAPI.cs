/*
 * Wraps the kernel32 private-profile (INI) functions. Reads use a 255-character buffer, so longer
 * values come back cut short, and the literal text \r\n in a string value becomes a real newline.
 * The string reader returns its default when the file is missing, whereas the integer reader
 * throws FileNotFoundException. Writes go to config.ini unless another file is given.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace AlteVik
{
    public static class WinAPI
    {
        private const int DF_MAX_BUF_SIZE = 255;

        #region Import from kernel32.dll
        [DllImport("kernel32.dll")]
        static extern long WritePrivateProfileString(string sect, string key, string val, string file);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileString(
                string sect, string key, string def, StringBuilder val, int size, string file);
        #endregion

        public static string GetInIStrValue(string strSect, string strKey, string strDefault, string strFile)
        {
            if (!File.Exists(strFile))
            {
                return strDefault;
            }

            StringBuilder sbBuf = new StringBuilder(DF_MAX_BUF_SIZE);
            // The API copies strDefault into the buffer when the section or key is absent.
            GetPrivateProfileString(strSect, strKey, strDefault, sbBuf, DF_MAX_BUF_SIZE, strFile);
            sbBuf.Replace("\\r\\n", Environment.NewLine);
            return sbBuf.ToString();
        }

        public static int GetInIIntValue(string strSect, string strKey, int nDefault, string strFile)
        {
            if (!File.Exists(strFile))
            {
                throw new System.IO.FileNotFoundException();
            }

            StringBuilder sbBuf = new StringBuilder(DF_MAX_BUF_SIZE);
            // The default is passed as text, so a missing key converts back to nDefault. An
            // existing non-numeric value makes Convert.ToInt32 throw FormatException.
            GetPrivateProfileString(strSect, strKey, nDefault.ToString(), sbBuf, DF_MAX_BUF_SIZE, strFile);
            return Convert.ToInt32(sbBuf.ToString());
        }

        public static void SetInIValue(string strSect, string strKey, string strVal, string strFile = null)
        {
            // A null strFile, which is also the default when the argument is omitted, targets
            // config.ini.
            if (strFile == null)
            {
                strFile = AppPath.AppConfigFilePath;
            }

            WritePrivateProfileString(strSect, strKey, strVal, strFile);
        }
    }
}
