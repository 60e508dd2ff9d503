using System.Drawing;

namespace AD_Works
{
    /// <summary>
    /// What a dialog hands back to frmMain: the chosen USB drive (frmUsbList) or image background
    /// colour (frmSetting).
    /// </summary>
    public class Setting
    {
        public string usb;
        public Color imgColor;
    }
}
