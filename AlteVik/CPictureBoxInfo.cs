using System.Drawing;

namespace AlteVik
{
    /// <summary>
    /// Preview settings, filled by AppInitialize.LoadImageBackColor.
    /// </summary>
    public class CPictureBoxInfo
    {
        public Color ImageBackColor;
    }
}
