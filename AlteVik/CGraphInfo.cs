using System.Drawing;
using System.Drawing.Drawing2D;

namespace AlteVik
{
    /// <summary>
    /// One graph's line, filled by AppInitialize.LoadConfigGraph from [GRAPHn].
    /// </summary>
    public class CGraphInfo
    {
        public int LineThickness;
        public DashStyle LineStyle;
        public Color LineColor;
        public ChartType ChartType;
    }
}
