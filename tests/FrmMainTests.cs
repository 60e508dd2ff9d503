/*
 * Drives frmMain and frmSetting through their private fields and event handlers by reflection,
 * much as a user would through the shown window. Start prepares a working folder, loads the
 * configuration and builds the form, and StartWithImages then drops generated red images into the
 * grid. The tests read back grid cells, control state, config.ini and the rendered frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AD_Works;
using AlteVik;
using Xunit;

public class FrmMainTests
{
    /// <summary>
    /// Reaches private fields and handlers, which the form does not expose.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    static T Get<T>(object o, string name)
    {
        // Field names must match exactly; for an unknown name GetField returns null and the
        // GetValue call throws.
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, Any).Invoke(o, args);
    }

    /// <summary>
    /// Starts the program as Program.Main does, in a folder holding config.ini and the shipped
    /// captions.
    /// </summary>
    static frmMain Start(string config = "[APP]\nLANGUAGE=UN\n[Image_BackColor]\nBack_Color=10,20,30\n")
    {
        string dir = TempDir.Enter("config.ini", config);
        // Copies the caption files beside the test binaries into the working folder, so the form
        // finds the same captions the program uses.
        foreach (string cap in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Caption")))
            File.Copy(cap, Path.Combine(dir, "Caption", Path.GetFileName(cap)));
        // Must run before new frmMain, whose constructor reads the loaded language and background
        // colour.
        AppInitialize.LoadAppConfiguration();
        return new frmMain();
    }

    static string Image(string name, int w, int h)
    {
        // Writes a solid red PNG of w by h pixels to the working folder and returns the full path,
        // because drops carry full paths.
        string path = Path.Combine(Environment.CurrentDirectory, name);
        using (var bmp = new Bitmap(w, h))
        {
            using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
            bmp.Save(path, ImageFormat.Png);
        }
        return path;
    }

    static void Drop(frmMain form, object data, DragDropEffects effect, Point screen = new Point())
    {
        // The allowed and chosen effects are the same, and no keys are held; data that is already
        // an IDataObject, such as a file-drop DataObject, is passed as is.
        var e = new DragEventArgs(data as IDataObject ?? new DataObject(data), 0, screen.X, screen.Y, effect, effect);
        Call(form, "dataGridView1_DragDrop", Get<DataGridView>(form, "dgvImage"), e);
    }

    /// <summary>
    /// Clicks a row of the shown grid as the mouse does, through the grid's own OnMouseDown and
    /// OnMouseUp at the row's cell.
    /// </summary>
    static void ClickRow(DataGridView dgv, int row)
    {
        // Uses column 1 of the row; the rectangle is empty unless the form is shown, so callers
        // call form.Show first.
        Rectangle cell = dgv.GetCellDisplayRectangle(1, row, false);
        var e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
        foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(DataGridView).GetMethod(name, Any).Invoke(dgv, new object[] { e });
    }

    static frmMain StartWithImages(params string[] names)
    {
        frmMain form = Start();
        string[] paths = Array.ConvertAll(names, n => Image(n, 40, 30));
        Drop(form, new DataObject(DataFormats.FileDrop, paths), DragDropEffects.Copy);
        return form;
    }

    static string Name(DataGridView dgv, int row)
    {
        return (string)dgv["ColImage", row].Value;
    }

    [Fact]
    public void Start_LoadsCaptionsBackColorAndTempFolder()
    {
        frmMain form = Start();

        Assert.Equal("Path", Get<Label>(form, "lblPath").Text);
        Assert.Equal("Keep ratio", Get<DataGridView>(form, "dgvImage").Columns["ColZoom"].HeaderText);
        // The grid has nine rows before any image is added.
        Assert.Equal(9, Get<DataGridView>(form, "dgvImage").Rows.Count);
        Assert.Equal(Color.FromArgb(10, 20, 30), Get<PictureBox>(form, "pictureBoxImage").BackColor);
        Assert.True(Directory.Exists(Get<string>(form, "_saveImagePath")));
    }

    [Fact]
    public void Drop_AddsFilesToRows()
    {
        frmMain form = StartWithImages("a.png", "b.png");
        DataGridView dgv = Get<DataGridView>(form, "dgvImage");

        Assert.Equal("a.png", Name(dgv, 0));
        Assert.Equal("b.png", Name(dgv, 1));
        Assert.Equal("40 x 30", dgv["ColSize", 1].Value);
        Assert.Equal(new Size(32, 32), ((Image)dgv["ColIcon", 0].Value).Size);
        Assert.Null(Name(dgv, 2));
        Assert.True(Get<MilaVel.RenneTo>(form, "btnSave").Enabled);

        File.WriteAllText("notes.png", "text");
        // A .png that is not an image takes no row, so the real image after it fills row 2.
        Drop(form, new DataObject(DataFormats.FileDrop, new[] { Path.GetFullPath("notes.png"), Image("c.png", 8, 8) }), DragDropEffects.Copy);
        Assert.Equal("c.png", Name(dgv, 2));
    }

    [Fact]
    public void DraggedRow_MovesWhereDropped()
    {
        frmMain form = StartWithImages("a.png", "b.png");
        DataGridView dgv = Get<DataGridView>(form, "dgvImage");
        form.Show();
        Rectangle from = dgv.GetRowDisplayRectangle(0, false), to = dgv.GetRowDisplayRectangle(2, false);
        // Pressing on row 0 first lets the drop know which row is being dragged.
        Call(form, "dataGridView1_MouseDown", dgv, new MouseEventArgs(MouseButtons.Left, 1, from.X + 50, from.Y + 5, 0));

        // The drop point is in screen coordinates over row 2, and the handler maps it back to a
        // row.
        Drop(form, dgv.Rows[0], DragDropEffects.Move, dgv.PointToScreen(new Point(to.X + 50, to.Y + 5)));

        Assert.Equal("b.png", Name(dgv, 0));
        Assert.Equal("a.png", Name(dgv, 2));
        form.Close();
    }

    [Fact]
    public void UpAndDown_MoveTheSelectedRow()
    {
        frmMain form = StartWithImages("a.png", "b.png");
        DataGridView dgv = Get<DataGridView>(form, "dgvImage");

        dgv.CurrentCell = dgv[1, 1];
        // Row 1 moves up into row 0, and the current row follows it.
        Call(form, "btnUp_Click", null, EventArgs.Empty);
        Assert.Equal("b.png", Name(dgv, 0));
        Assert.Equal(0, dgv.CurrentRow.Index);

        Call(form, "btnDown_Click", null, EventArgs.Empty);
        // Two moves down take b from row 0 to row 2, swapping first with a and then with the empty
        // row.
        Call(form, "btnDown_Click", null, EventArgs.Empty);
        Assert.Equal("a.png", Name(dgv, 0));
        Assert.Equal("b.png", Name(dgv, 2));
    }

    [Fact]
    public void Preview_ShowsSelectedRowInItsSizeMode()
    {
        frmMain form = StartWithImages("a.png", "b.png");
        DataGridView dgv = Get<DataGridView>(form, "dgvImage");
        PictureBox preview = Get<PictureBox>(form, "pictureBoxImage");
        form.Show();
        ClickRow(dgv, 0);

        dgv["ColZoom", 1].Value = true;
        ClickRow(dgv, 1);
        Assert.Equal("b.png", Get<Label>(form, "lblImageName").Text);
        Assert.Equal(PictureBoxSizeMode.Zoom, preview.SizeMode);

        dgv["ColStretch", 1].Value = true;
        // Stretch and zoom exclude each other within a row: the content click on Stretch clears
        // Zoom and switches the preview.
        Call(form, "dataGridView1_CellContentClick", dgv, new DataGridViewCellEventArgs(dgv.Columns["ColStretch"].Index, 1));
        Assert.False((bool)dgv["ColZoom", 1].Value);
        Assert.Equal(PictureBoxSizeMode.StretchImage, preview.SizeMode);
        Assert.NotNull(preview.Image);
        form.Close();
    }

    [Fact]
    public void HeaderClick_TicksOneColumnAndUnticksTheOther()
    {
        frmMain form = Start();
        DataGridView dgv = Get<DataGridView>(form, "dgvImage");
        var click = new DataGridViewCellMouseEventArgs(dgv.Columns["ColZoom"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        dgv["ColStretch", 3].Value = true;

        // A header click on ColZoom ticks it in all nine rows and clears ColStretch, even where
        // Stretch was ticked.
        Call(form, "dataGridView1_ColumnHeaderMouseClick", dgv, click);
        for (int i = 0; i < 9; i++)
        {
            Assert.True((bool)dgv["ColZoom", i].Value);
            Assert.False((bool)dgv["ColStretch", i].Value);
        }

        Call(form, "dataGridView1_ColumnHeaderMouseClick", dgv, click);
        Assert.False((bool)dgv["ColZoom", 0].Value);

        dgv["ColZoom", 0].Value = true;
        // A header click on a column other than the two checkbox columns changes neither.
        Call(form, "dataGridView1_ColumnHeaderMouseClick", dgv, new DataGridViewCellMouseEventArgs(dgv.Columns["ColImage"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        Assert.True((bool)dgv["ColZoom", 0].Value);
        Assert.False((bool)dgv["ColStretch", 0].Value);
    }

    [Fact]
    public void DeleteKeyAndClear_EmptyRows()
    {
        frmMain form = StartWithImages("a.png", "b.png", "c.png");
        DataGridView dgv = Get<DataGridView>(form, "dgvImage");

        form.Show();
        ClickRow(dgv, 0);
        ClickRow(dgv, 1);
        // Only the selected row is cleared, and the rows below do not move up.
        Call(form, "dgvImage_KeyDown", dgv, new KeyEventArgs(Keys.Delete));
        Assert.Equal("a.png", Name(dgv, 0));
        Assert.Null(Name(dgv, 1));
        Assert.Equal("c.png", Name(dgv, 2));

        // btnDel empties every row and, with no image left, disables saving.
        Call(form, "btnDel_Click", null, EventArgs.Empty);
        Assert.Null(Name(dgv, 0));
        Assert.Null(Name(dgv, 2));
        Assert.False(Get<MilaVel.RenneTo>(form, "btnSave").Enabled);
        form.Close();
    }

    [Fact]
    public void FileName_KeepsLettersDigitsUnderscoreAndDash()
    {
        TextBox name = Get<TextBox>(Start(), "txtFileName");
        name.Text = "Ad_2-x";
        Assert.Equal("Ad_2-x", name.Text);
        // A disallowed character is removed while the rest of the text is kept.
        name.Text = "Ad_2-x!";
        Assert.Equal("Ad_2-x", name.Text);
        name.Text = "Ad_2-x한";
        Assert.Equal("Ad_2-x", name.Text);
    }

    [Fact]
    public void SettingOK_WritesConfigAndReturnsColour()
    {
        // Starting in KR with colour 1,2,3 shows that frmSetting preselects both from config.ini.
        Start("[APP]\nLANGUAGE=KR\n[Image_BackColor]\nBack_Color=1,2,3\n");
        var setting = new frmSetting();
        ComboBox language = Get<ComboBox>(setting, "cmbLanguage");
        Button color = Get<Button>(setting, "btnColor");
        Assert.Equal("KR", language.SelectedItem);
        Assert.Equal(Color.FromArgb(1, 2, 3), color.BackColor);
        Assert.Equal("확인", Get<Button>(setting, "btnOK").Text);

        language.SelectedItem = "UN";
        color.BackColor = Color.FromArgb(4, 5, 6);
        // OK writes the choices to config.ini and sets DialogResult; only the colour comes back
        // through GetSetting.
        Call(setting, "btnOK_Click", null, EventArgs.Empty);

        Assert.Equal(DialogResult.OK, setting.DialogResult);
        Assert.Equal("UN", WinAPI.GetInIStrValue("APP", "LANGUAGE", "", "config.ini"));
        Assert.Equal("4,5,6", WinAPI.GetInIStrValue("Image_BackColor", "Back_Color", "", "config.ini"));
        Assert.Equal(Color.FromArgb(4, 5, 6), setting.GetSetting().imgColor);
    }

    [Fact]
    public void OutputPath_StoredAtCloseComesBackAtNextStart()
    {
        frmMain form = Start();
        // A fresh value each run, so a value stored by an earlier run cannot satisfy the check.
        string path = "/media/usb" + Guid.NewGuid().ToString("N");
        Get<TextBox>(form, "txtPath").Text = path;
        Call(form, "frmMain_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));

        // The settings object is reached by reflection; Reload drops cached values so the next
        // form reads what closing saved.
        var settings = (System.Configuration.ApplicationSettingsBase)typeof(frmMain).Assembly
            .GetType("AD_Works.Properties.Settings").GetProperty("Default").GetValue(null);
        settings.Reload();

        Assert.Equal(path, Get<TextBox>(Start(), "txtPath").Text);
    }

    static bool Near(Color a, Color b)
    {
        // Channels may differ by under 40 each, to allow for JPEG compression.
        return Math.Abs(a.R - b.R) < 40 && Math.Abs(a.G - b.G) < 40 && Math.Abs(a.B - b.B) < 40;
    }

    [Fact]
    public void Save_RendersFramesInTheTempFolderAndPacksThem()
    {
        frmMain form = StartWithImages("a.png", "b.png");
        DataGridView dgv = Get<DataGridView>(form, "dgvImage");
        dgv.CurrentCell = dgv[1, 1];
        Call(form, "btnDown_Click", null, EventArgs.Empty);
        dgv["ColZoom", 0].Value = true;
        dgv["ColStretch", 2].Value = true;
        // Row 0 keeps its ratio and row 2 is stretched, and the blue background shows where zoom
        // leaves space.
        form.SetBackColor(new Setting { imgColor = Color.Blue });

        form.CheckGridView(Environment.CurrentDirectory);
        List<FileInfo> frames = Get<List<FileInfo>>(form, "_lstRst");
        List<byte> icl = ICL.ICL.getICL(frames);

        // Frames are named by one-based row number and image name, with empty rows skipped, so
        // rows 0 and 2 give 1_ and 3_.
        Assert.Equal(new[] { "1_a.jpg", "3_b.jpg" }, frames.Select(f => f.Name));
        form.CheckGridView(Environment.CurrentDirectory);
        // A second CheckGridView rebuilds the list instead of adding to it.
        Assert.Equal(2, frames.Count);
        Color[] edge = { Color.Blue, Color.Red };
        for (int i = 0; i < 2; i++)
        {
            // Frames go to the form's temp folder, not the folder passed to CheckGridView.
            Assert.Equal(Get<string>(form, "_saveImagePath"), frames[i].DirectoryName);
            using (var frame = new Bitmap(frames[i].FullName))
            {
                Assert.Equal(ImageFormat.Jpeg, frame.RawFormat);
                Assert.Equal(new Size(800, 480), frame.Size);
                // Zoom scales 40 by 30 by min(800/40, 480/30) = 16 to 640 by 480, leaving an
                // 80-pixel bar at each side, so x=40 is background blue; stretch fills the frame,
                // so it is red there.
                Assert.True(Near(edge[i], frame.GetPixel(40, 240)));
                Assert.True(Near(Color.Red, frame.GetPixel(400, 240)));
            }
        }
        foreach (int slot in new[] { 20, 28 })
        {
            // Reads a big-endian 32-bit offset from header slots 20 and 28 and checks the four
            // bytes found at that offset.
            int at = icl[slot] << 24 | icl[slot + 1] << 16 | icl[slot + 2] << 8 | icl[slot + 3];
            Assert.Equal(new byte[] { 0x03, 0x20, 0x01, 0xE0 }, icl.Skip(at).Take(4).ToArray());
        }
    }
}
