/*
 * Pins the behaviour of the AlteVik configuration loaders, the INI reader and writer, and caption
 * lookup. Each test writes config, recent-file or caption files into a working folder with
 * TempDir.Enter, then reads back the static AppInformation values. The tests share that static
 * state and the current directory, so each one sets up its own files before calling a loader.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AlteVik;
using Xunit;

public class AppInitializeTests
{
    [Fact]
    public void LoadAppConfiguration_ReadsLanguageAndBackColor()
    {
        TempDir.Enter();
        // With no config.ini present, the loader reports false.
        Assert.False(AppInitialize.LoadAppConfiguration());

        // Spaces around "=" are allowed, and the colour is read as R,G,B.
        TempDir.Enter("config.ini", "[APP]\nLANGUAGE = KR\n[Image_BackColor]\nBack_Color=10,20,30\n");
        Assert.True(AppInitialize.LoadAppConfiguration());
        Assert.Equal(AppCountryCodeName.KR, AppInformation.Language);
        Assert.Equal(Color.FromArgb(10, 20, 30), AppInformation.PictureBoxInfo.ImageBackColor);

        // A language name not in AppCountryCodeName falls back to AutoDetect.
        TempDir.Enter("config.ini", "[APP]\nLANGUAGE=XX\n[Image_BackColor]\nBack_Color=0,0,0\n");
        AppInitialize.LoadAppConfiguration();
        Assert.Equal(AppCountryCodeName.AutoDetect, AppInformation.Language);

        // A missing Image_BackColor section still counts as a load, with white as the colour.
        TempDir.Enter("config.ini", "[APP]\nLANGUAGE=UN\n");
        Assert.True(AppInitialize.LoadAppConfiguration());
        Assert.Equal(Color.FromArgb(255, 255, 255), AppInformation.PictureBoxInfo.ImageBackColor);
        // Throws if CPortInfo's default StopBits is a value the SerialPort setter rejects, such as
        // StopBits.None.
        new System.IO.Ports.SerialPort().StopBits = new CPortInfo().StopBits;
    }

    [Fact]
    public void LoadConfigGraph_ReadsSetKeysAndFallsBack()
    {
        // GRAPH2 fills index 1, so sections are numbered from one; GRAPH3 gives only two colour
        // parts and so keeps its default colour.
        TempDir.Enter("config.ini", "[GRAPH2]\nLINE_THICKNESS=3\nLINE_STYLE=1\nLINE_COLOR=1,2,3\nCHART_TYPE=2\n[GRAPH3]\nLINE_COLOR=1,2\n");
        AppInitialize.LoadConfigGraph();

        Assert.Equal(16, AppInformation.GraphInfo.Length);
        CGraphInfo set = AppInformation.GraphInfo[1];
        Assert.Equal(3, set.LineThickness);
        // LINE_STYLE 1 maps to DashStyle.Dash, its numeric value in that enum.
        Assert.Equal(DashStyle.Dash, set.LineStyle);
        Assert.Equal(Color.FromArgb(1, 2, 3), set.LineColor);
        Assert.Equal(ChartType.Area, set.ChartType);
        // Unset entries, and GRAPH3 with its short colour, keep width 1, a solid line, FastLine
        // and the entry's own default colour.
        foreach (int i in new[] { 0, 2, 15 })
        {
            CGraphInfo g = AppInformation.GraphInfo[i];
            Assert.Equal(1, g.LineThickness);
            Assert.Equal(DashStyle.Solid, g.LineStyle);
            Assert.Equal(ChartType.FastLine, g.ChartType);
            Assert.Equal(AppDefines.DefaultColor()[i], g.LineColor);
        }
    }

    [Fact]
    public void OtherLoaders_ReadSetValues()
    {
        // Each section feeds one loader, and the expected values below follow from these numbers,
        // e.g. TYPE=2 gives MeasureType.Stable and DEC_POINT=2 gives DecimalPointType.Two.
        TempDir.Enter("config.ini", "[MEASURE]\nTYPE=2\nZERO_CHECK=1\nZERO_RANGE=0.5\nCYCLE_TIME=250\n"
            + "[OPTION]\nDEC_POINT=2\nWEIGHT_UNIT=kg\n[NEW_FILE]\nAUTO_MAKE_FILENAME=0\nFILE_PATH=/data\n"
            + "[CHART_OPTION]\nX_AUTO=0\nX_COUNT=20\nY_AUTO=0\nY_MIN=-5\nY_MAX=50\n");
        AppInitialize.LoadConfigMeasure();
        AppInitialize.LoadConfigOption();
        AppInitialize.LoadConfigNewDialog();
        AppInitialize.LoadConfigCommonGraph();

        Assert.Equal(MeasureType.Stable, AppInformation.MeasureInfo.Type);
        Assert.True(AppInformation.MeasureInfo.CheckZero);
        Assert.Equal(0.5, AppInformation.MeasureInfo.ZeroRange);
        Assert.Equal(250, AppInformation.MeasureInfo.CycleTime);
        Assert.Equal(DecimalPointType.Two, AppInformation.DecimalPoint);
        Assert.Equal("kg", AppInformation.WeightUnit);
        Assert.False(AppInformation.AutoMakeFileName);
        Assert.Equal("/data", AppInformation.DefaultFilePath);
        Assert.False(AppInformation.GraphCommonInfo.X_Axis_Auto);
        Assert.Equal(20, AppInformation.GraphCommonInfo.X_Axis_Count);
        Assert.False(AppInformation.GraphCommonInfo.Y_Axis_Auto);
        Assert.Equal(-5.0, AppInformation.GraphCommonInfo.Y_Axis_Min);
        Assert.Equal(50.0, AppInformation.GraphCommonInfo.Y_Axis_Max);
    }

    [Fact]
    public void OtherLoaders_FallBackToDefaults()
    {
        // An empty config.ini makes every key missing, so each loader uses its own default.
        TempDir.Enter("config.ini", "");
        AppInitialize.LoadConfigMeasure();
        AppInitialize.LoadConfigOption();
        AppInitialize.LoadConfigNewDialog();
        AppInitialize.LoadConfigCommonGraph();

        Assert.Equal(MeasureType.AllSave, AppInformation.MeasureInfo.Type);
        Assert.False(AppInformation.MeasureInfo.CheckZero);
        Assert.Equal(0.1, AppInformation.MeasureInfo.ZeroRange);
        Assert.Equal(1000, AppInformation.MeasureInfo.CycleTime);
        Assert.Equal(DecimalPointType.Auto, AppInformation.DecimalPoint);
        Assert.Equal("g", AppInformation.WeightUnit);
        Assert.True(AppInformation.AutoMakeFileName);
        Assert.StartsWith(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Fabrikam"), AppInformation.DefaultFilePath);
        Assert.True(AppInformation.GraphCommonInfo.X_Axis_Auto);
        Assert.Equal(500, AppInformation.GraphCommonInfo.X_Axis_Count);
        Assert.True(AppInformation.GraphCommonInfo.Y_Axis_Auto);
        Assert.Equal(0.0, AppInformation.GraphCommonInfo.Y_Axis_Min);
        Assert.Equal(100.0, AppInformation.GraphCommonInfo.Y_Axis_Max);
    }

    [Fact]
    public void LoadConfigRecentFile_ReadsInOrderUntilAGap()
    {
        // Keys are read as DATA_01, DATA_02 and onward, and reading stops at the first missing
        // number, so DATA_04 is never reached after the gap at DATA_03. The lists come from
        // recent.ini, not config.ini.
        TempDir.Enter("recent.ini", "[FOLDER]\nDATA_01=a\nDATA_02=b\nDATA_04=d\n[FILE]\nDATA_01=x\n");
        AppInitialize.LoadConfigRecentFile();
        Assert.Equal(new[] { "a", "b" }, AppInformation.RecentFolder);
        Assert.Equal(new[] { "x" }, AppInformation.RecentFile);

        // With no recent.ini, both lists are empty rather than null.
        TempDir.Enter();
        AppInitialize.LoadConfigRecentFile();
        Assert.Empty(AppInformation.RecentFolder);
        Assert.Empty(AppInformation.RecentFile);
    }
}

public class WinAPITests
{
    [Fact]
    public void GetInIIntValue_NeedsFileAndNumber()
    {
        TempDir.Enter("a.ini", "[S]\nN=12\nX=abc\n");
        Assert.Equal(12, WinAPI.GetInIIntValue("S", "N", 0, "a.ini"));
        // A missing key gives the caller's default.
        Assert.Equal(7, WinAPI.GetInIIntValue("S", "M", 7, "a.ini"));
        // A non-numeric value throws rather than returning the default, and so does a missing
        // file.
        Assert.Throws<FormatException>(() => WinAPI.GetInIIntValue("S", "X", 0, "a.ini"));
        Assert.Throws<FileNotFoundException>(() => WinAPI.GetInIIntValue("S", "N", 0, "b.ini"));
    }

    [Fact]
    public void SetInIValue_WritesWhatGetReadsBack()
    {
        // The comment line, CRLF endings and blank line before [Z] let the expected text below
        // show what SetInIValue keeps.
        TempDir.Enter("a.ini", "; note\r\n[APP]\r\nOTHER=1\r\n\r\n[Z]\r\nK=v\r\n");
        // Section names match case-insensitively. This key lands in the existing [APP], spelled as
        // the caller gave it, after the section's last key and before the blank line, ending in a
        // bare \n.
        WinAPI.SetInIValue("app", "Language", "UN", "a.ini");
        // An existing key is rewritten on its own line with its CRLF kept, and the backslash
        // sequences are stored as typed.
        WinAPI.SetInIValue("App", "OTHER", "두 줄\\r\\n입니다", "a.ini");
        // An unknown section is appended at the end of the file.
        WinAPI.SetInIValue("NEW", "K", "n", "a.ini");
        // Without a file name the write goes to config.ini, leaving a.ini untouched.
        WinAPI.SetInIValue("APP", "LANGUAGE", "KR");

        Assert.Equal("; note\r\n[APP]\r\nOTHER=두 줄\\r\\n입니다\r\nLanguage=UN\n\r\n[Z]\r\nK=v\r\n[NEW]\nK=n\n", File.ReadAllText("a.ini"));
        Assert.Equal("UN", WinAPI.GetInIStrValue("APP", "LANGUAGE", "", "a.ini"));
        // Reading turns the stored backslash-r backslash-n text back into Environment.NewLine.
        Assert.Equal("두 줄" + Environment.NewLine + "입니다", WinAPI.GetInIStrValue("APP", "other", "", "a.ini"));
        Assert.Equal("v", WinAPI.GetInIStrValue("z", "k", "", "a.ini"));
        Assert.Equal("KR", WinAPI.GetInIStrValue("APP", "LANGUAGE", "", "config.ini"));
        Assert.Equal("d", WinAPI.GetInIStrValue("APP", "NONE", "d", "a.ini"));
    }
}

/// <summary>
/// Covers caption lookup in per-language .cap files under Caption, filling form controls from them,
/// and how AutoDetect picks a file from the thread culture.
/// </summary>
public class CaptionTests
{
    [Fact]
    public void GetCaption_GivesDefaultWhenKeyOrFileIsMissing()
    {
        TempDir.Enter("Caption/UN.cap", "[MESSAGE]\nMSG_A=Hello\n");
        Assert.Equal("Hello", AppFunctions.GetCaption(AppCountryCodeName.UN, "MESSAGE", "MSG_A", "x"));
        Assert.Equal("x", AppFunctions.GetCaption(AppCountryCodeName.UN, "MESSAGE", "MSG_B", "x"));
        // No KR.cap exists here, so a missing file also gives the default.
        Assert.Equal("x", AppFunctions.GetCaption(AppCountryCodeName.KR, "MESSAGE", "MSG_A", "x"));
    }

    [Fact]
    public void LoadCaption_SetsNestedControlsAndColumnHeaders()
    {
        TempDir.Enter("Caption/UN.cap", "[frmT]\nlblDeep=Deep\nbtnCell=Cell\nColA=Column A\n");
        // LoadCaption uses AppInformation.Language rather than a parameter, so it is set first.
        AppInformation.Language = AppCountryCodeName.UN;
        var lblDeep = new Label { Name = "lblDeep", Text = "d" };
        var lblKept = new Label { Name = "lblKept", Text = "kept" };
        var btnCell = new Button { Name = "btnCell" };
        var group = new GroupBox { Name = "group", Text = "g" };
        group.Controls.Add(lblDeep);
        var panel = new Panel { Name = "panel" };
        panel.Controls.Add(group);
        var table = new TableLayoutPanel { Name = "table" };
        table.Controls.Add(btnCell);
        var grid = new DataGridView { Name = "grid" };
        grid.Columns.Add("ColA", "a");
        grid.Columns.Add("ColB", "b");
        var form = new Panel();
        form.Controls.AddRange(new Control[] { panel, table, grid, lblKept });

        // Walks nested containers such as Panel, GroupBox and TableLayoutPanel. Controls and
        // columns with no key keep their text, and grid columns are matched by column Name to set
        // HeaderText.
        AppFunctions.LoadCaption("frmT", form.Controls);

        Assert.Equal("Deep", lblDeep.Text);
        Assert.Equal("Cell", btnCell.Text);
        Assert.Equal("g", group.Text);
        Assert.Equal("kept", lblKept.Text);
        Assert.Equal("Column A", grid.Columns["ColA"].HeaderText);
        Assert.Equal("b", grid.Columns["ColB"].HeaderText);
    }

    [Fact]
    public void AutoDetect_PicksKoreanOnlyUnderKoKR()
    {
        TempDir.Enter("Caption/UN.cap", "[M]\nK=English\n", "Caption/KR.cap", "[M]\nK=한국어\n");
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ko-KR");
            Assert.Equal("한국어", AppFunctions.GetCaption(AppCountryCodeName.AutoDetect, "M", "K", ""));
            // The neutral culture ko has no region, so AutoDetect gives the UN.cap text.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ko");
            Assert.Equal("English", AppFunctions.GetCaption(AppCountryCodeName.AutoDetect, "M", "K", ""));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
