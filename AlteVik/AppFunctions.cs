/*
 * Loads localized captions for WinForms controls from per-language .cap INI files. The language is
 * AppInformation.Language, or the thread culture when that is AutoDetect. The file is the enum
 * name plus ".cap" under AppPath.AppCaptionPath, with form names as sections and control or column
 * names as keys. LoadCaption walks a form's control tree recursively and overwrites Text or column
 * headers only where a non-empty caption is found. A string-to-enum extension used when reading
 * settings sits alongside.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace AlteVik
{
    public static class AppFunctions
    {
        private const string DF_SYSTEM_LANGUAGE_NAME_KR = "ko-KR";

        /// <summary>
        /// Reads key strControlName in section strFormName with an empty default, so a missing
        /// entry returns "", which callers treat as no caption. Example: AutoDetect on a ko-KR
        /// thread reads KR.cap.
        /// </summary>
        public static string GetCaptionFromControlName(AppCountryCodeName enumCountry, string strFormName, string strControlName)
        {
            string strFileName = string.Empty;
            string strFilePath = string.Empty;
            string strResult = string.Empty;

            if (enumCountry == AppCountryCodeName.AutoDetect)
            {
                enumCountry = GetSystemLanguage();
            }

            strFileName = string.Format("{0}.cap", enumCountry.ToString());
            strFilePath = Path.Combine(AppPath.AppCaptionPath, strFileName);
            strResult = WinAPI.GetInIStrValue(strFormName, strControlName, string.Empty, strFilePath);

            return strResult;
        }

        /// <summary>
        /// Same lookup as GetCaptionFromControlName but with a caller-supplied default.
        /// GetInIStrValue returns that default both when the .cap file is absent and when the key
        /// is missing.
        /// </summary>
        public static string GetCaption(AppCountryCodeName enumCountry, string strSession, string strKey, string strDefault)
        {
            string strFileName = string.Empty;
            string strFilePath = string.Empty;
            string strResult = string.Empty;

            if (enumCountry == AppCountryCodeName.AutoDetect)
            {
                enumCountry = GetSystemLanguage();
            }

            strFileName = string.Format("{0}.cap", enumCountry.ToString());
            strFilePath = Path.Combine(AppPath.AppCaptionPath, strFileName);
            strResult = WinAPI.GetInIStrValue(strSession, strKey, strDefault, strFilePath);

            return strResult;
        }

        /// <summary>
        /// Entry point: pass a form's name and its Controls. Each top-level control goes to the
        /// private overload, which recurses into the listed container types.
        /// </summary>
        public static void LoadCaption(string strParentFormName, Control.ControlCollection ctrlControls)
        {
            foreach (Control ctrlControl in ctrlControls)
            {
                LoadCaption(strParentFormName, ctrlControl);
            }
        }

        private static void LoadCaption(string strParentFormName, Control ctrlControl)
        {
            string strResult = string.Empty;

            // Exact type comparison, so a class derived from one of these containers, or any other
            // container type, falls to the else branch, and its children are not visited.
            if (ctrlControl.GetType() == typeof(Panel)
                || ctrlControl.GetType() == typeof(GroupBox)
                || ctrlControl.GetType() == typeof(TableLayoutPanel)
                || ctrlControl.GetType() == typeof(TabControl)
                || ctrlControl.GetType() == typeof(TabPage))
            {
                #region Panel, GroupBox 등 GetCaption만으로는 알 수 없는 컨트롤들
                strResult = GetCaptionFromControlName(AppInformation.Language, strParentFormName, ctrlControl.Name);
                if (!string.IsNullOrEmpty(strResult))
                {
                    ctrlControl.Text = strResult;
                }

                // Children keep the same form name as section, so a key is shared by every control
                // with that name on the form, however deeply nested.
                foreach (Control ctrlControl2 in ctrlControl.Controls)
                {
                    LoadCaption(strParentFormName, ctrlControl2);
                }
                #endregion
            }
            else if (ctrlControl.GetType() == typeof(DataGridView))
            {
                #region DataGridView의 컬럼 셋팅

                foreach (DataGridViewColumn dataGridColumn in ((DataGridView)ctrlControl).Columns)
                {
                    // The current header text is the default, so a missing key leaves the header
                    // unchanged. The lookup key is the column Name, not its header.
                    strResult = GetCaption(AppInformation.Language, strParentFormName, dataGridColumn.Name, dataGridColumn.HeaderText);
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        dataGridColumn.HeaderText = strResult;
                    }
                }
            }
                #endregion
            else
            {
                // Any other control takes the caption keyed by its Name, and its child controls
                // are not visited.
                strResult = GetCaptionFromControlName(AppInformation.Language, strParentFormName, ctrlControl.Name);
                if (!string.IsNullOrEmpty(strResult))
                {
                    // ControlName으로 불러온 문자가 Empty가 아닐 경우
                    //  해당 컨트롤의 Name과 Caption을 기존 컨트롤에 강제로 맞춰주는 작업이다.
                    ctrlControl.Text = GetCaptionFromControlName(AppInformation.Language, strParentFormName, ctrlControl.Name);
                }
            }
        }

        private static AppCountryCodeName GetSystemLanguage()
        {
            AppCountryCodeName enumResult;
            // CurrentCulture.ToString() gives a name such as "ko-KR". Only that exact name maps to
            // KR, and any other culture name maps to UN.
            string strCountryCode = Thread.CurrentThread.CurrentCulture.ToString();

            if (strCountryCode == DF_SYSTEM_LANGUAGE_NAME_KR)
            {
                enumResult = AppCountryCodeName.KR;
            }
            else
            {
                enumResult = AppCountryCodeName.UN;
            }

            return enumResult;
        }

        #region String과 Enum 문자열 변환
        /// <summary>
        /// Only an exact, case-sensitive member name converts: "KR" gives KR, while "kr", "2" or an
        /// empty string give defaultValue. A null string makes Enum.IsDefined throw.
        /// </summary>
        public static TEnum ToEnum<TEnum>(this string strEnumValue, TEnum defaultValue)
        {
            if (!Enum.IsDefined(typeof(TEnum), strEnumValue))
            {
                return defaultValue;
            }
            return (TEnum)Enum.Parse(typeof(TEnum), strEnumValue);
        }
        #endregion
    }
}
