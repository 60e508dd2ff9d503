/*
 * Main window that gathers up to nine images in a fixed nine-row grid, previews them and writes
 * them as one packed file to a chosen folder, usually on a FAT32 removable drive. Images come in
 * by file drop or the open dialog. Each loop stores the name, full path, size text and thumbnail
 * in shared fields, and AddImageFile then copies them into a free row. Rows can be reordered by
 * dragging or with the up and down buttons, and per-row zoom and stretch checkboxes pick how each
 * image fills the frame. On save, CheckGridView renders each filled row to an 800×480 JPEG in a
 * timestamped temp folder and collects them in _lstRst; SaveICLFile then packs that list with
 * ICL.ICL.getICL, checks its size and writes the file. Many methods swallow exceptions, so a
 * failure there leaves the window unchanged and shows no message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICL;

namespace AD_Works
{
    public partial class frmMain : Form
    {
        #region Var

        /// <summary>
        /// Rendered JPEG frames waiting to be packed. CheckGridView fills this list through
        /// SetImageSizeMode, and it is cleared after a save or a clear.
        /// </summary>
        private List<FileInfo> _lstRst = new List<FileInfo>();
        private string _path;
        private string _usbDeviceName;
        /// <summary>
        /// Bytes produced by ICL.ICL.getICL from _lstRst. SaveICLFile checks their count against
        /// the size limit and writes them out.
        /// </summary>
        private List<byte> _icl = new List<byte>();
        /// <summary>
        /// Picture box built in code and sized to 800×480 in SetImageSizeMode. It renders each
        /// output frame, and its BackColor becomes the frame background.
        /// </summary>
        private PictureBox _pictureBox = new PictureBox();
        /// <summary>
        /// Current timestamped temp subfolder. CreateTempFolder sets it, and SetImageSizeMode
        /// writes frames into it.
        /// </summary>
        private string _saveImagePath;
        /// <summary>
        /// Hand-off fields: the drop and open loops set _file, _imageFile, _imgSize and _thumbnail
        /// for one image just before calling AddImageFile, which reads them.
        /// </summary>
        private string _file;
        private string _imageFile;
        private string _imgSize;
        /// <summary>
        /// Row under the pointer at mouse-down. It is both the dragged row and the row removed when
        /// the drop completes.
        /// </summary>
        private int _rowIndexFromMouseDown;
        private int _rowIndexOfItemUnderMouseToDrop;
        /// <summary>
        /// Next grid row AddImageFile tries first. Clearing the grid, deleting a row, or saving a
        /// full grid while keeping it resets this to 0.
        /// </summary>
        private int _index;
        private string _usbFormat;
        /// <summary>
        /// Row last entered. CheckCell and the Delete key act on this row.
        /// </summary>
        private int _selectRowIndex;
        /// <summary>
        /// Set only by SetBackColor. The rendered background itself comes from
        /// _pictureBox.BackColor.
        /// </summary>
        private Color _imgBackColor;
        /// <summary>
        /// Small rectangle around the mouse-down point. The drag starts only once the pointer
        /// leaves it, or it is Rectangle.Empty when the press hit no row.
        /// </summary>
        private Rectangle _dragBoxFromMouseDown;
        private Image _thumbnail;

        /// <summary>
        /// Temp root, &lt;temp&gt;/AD-Works/Image. Every save session gets its own timestamped
        /// subfolder under it.
        /// </summary>
        private string _folderName;

        #endregion

        #region constructor

        public frmMain()
        {
            // The designer controls must exist before the grid setup and InitControl touch them.
            // InitControl also sets _folderName, which the temp-folder helpers need.
            InitializeComponent();
            InitDataGridView();
            InitControl();
            InitImageBackColor();

            //Caption
            LoadCaption();
        }

        #endregion

        #region Event

        private void InitDataGridView()
        {
            // The grid has exactly nine rows, matching the nine-image limit. Since users cannot
            // add rows, the row count stays fixed and images only fill or empty existing rows.
            dgvImage.Rows.Add(9);
            dgvImage.AllowDrop = true;
            dgvImage.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvImage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvImage.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvImage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvImage.AllowUserToAddRows = false;
            dgvImage.Columns[ColSize.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvImage.Columns[ColImage.Name].ReadOnly = true;
            dgvImage.Columns[ColSize.Name].ReadOnly = true;
            dgvImage.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#BADFFF");
            dgvImage.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvImage.GridColor = Color.FromArgb(205, 210, 223);
            // With a null NullValue, empty icon cells show blank instead of the image column's
            // default placeholder picture.
            dgvImage.Columns[ColIcon.Name].DefaultCellStyle.NullValue = null;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
        }

        private void InitControl()
        {
            lblImageName.Text = string.Empty;
            // The output folder is restored from user settings; frmMain_FormClosing saves it
            // again.
            txtPath.Text = Properties.Settings.Default.FileName;
            btnClear.Enabled = false;
            btnSave.Enabled = false;
            lblImageName.AutoEllipsis = true;
            btnOpen.Padding = new Padding(25, 0, 0, 0);
            btnSave.Padding = new Padding(25, 0, 0, 0);
            btnClear.Padding = new Padding(25, 0, 0, 0);
            btnSetting.Padding = new Padding(25, 0, 0, 0);
            BackColor = ColorTranslator.FromHtml("#F4F4F4");
            Text = "AD-Works - v" + Application.ProductVersion.Substring(0, Application.ProductVersion.LastIndexOf('.'));

            string tempFolder = System.IO.Path.GetTempPath();
            _folderName = Path.Combine(tempFolder, "AD-Works", "Image");
            // Old temp folders are deleted before the new timestamped one is created, so the
            // current folder is never removed.
            DeleteTempFile();
            CreateTempFolder();
        }

        private void InitImageBackColor()
        {
            try
            {
                string strColor = string.Empty;
                // Reads an "R,G,B" text from the Image_BackColor section of the app's INI file.
                // "255,255,255" gives white; a missing or malformed value throws during parsing,
                // and the catch keeps the designer colours.
                strColor = AlteVik.WinAPI.GetInIStrValue("Image_BackColor", "Back_Color", strColor, AlteVik.AppPath.AppConfigFilePath);
                string[] strRgb = strColor.Split(',');

                // The same colour goes to the on-screen preview and to the render box, so the
                // saved frames match what the user sees.
                pictureBoxImage.BackColor = Color.FromArgb(
                    int.Parse(strRgb[0]),
                    int.Parse(strRgb[1]),
                    int.Parse(strRgb[2]));

                _pictureBox.BackColor = Color.FromArgb(
                    int.Parse(strRgb[0]),
                    int.Parse(strRgb[1]),
                    int.Parse(strRgb[2]));
            }
            catch (Exception)
            {
            }
        }

        private void ClearDataGridView()
        {
            // Resetting _index makes the next added image go to row 0 again.
            _index = 0;

            // Every row keeps its place; only the cell values are emptied, so the grid still has
            // nine rows.
            for (int i = 0; i < dgvImage.RowCount; i++)
            {
                dgvImage.Rows[i].Cells[ColIcon.Name].Value = null;
                dgvImage.Rows[i].Cells[ColImage.Name].Value = null;
                dgvImage.Rows[i].Cells[ColSize.Name].Value = null;
                dgvImage.Rows[i].Cells[ColImageNameVisible.Name].Value = null;
                dgvImage.Rows[i].Cells[ColZoom.Name].Value = null;
                dgvImage.Rows[i].Cells[ColStretch.Name].Value = null;
            }

            // Packed bytes and rendered-frame list are dropped along with the rows, so the next
            // save starts from scratch.
            _icl.Clear();
            _lstRst.Clear();
            txtFileName.Text = string.Empty;
            lblImageName.Text = string.Empty;
            btnSave.Enabled = false;
            btnClear.Enabled = false;

            // Only one of the two preview images is released per call; the preview box is checked
            // first.
            if (pictureBoxImage.Image != null)
            {
                pictureBoxImage.Image.Dispose();
                pictureBoxImage.Image = null;
            }
            else if (_pictureBox.Image != null)
            {
                _pictureBox.Image.Dispose();
                _pictureBox.Image = null;
            }

            // A fresh temp subfolder means the next render never mixes with frames from before the
            // clear.
            CreateTempFolder();
        }

        #endregion

        #region drag & drop

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // HitTest gives -1 for the header or empty space below the rows, and no drag box
                // is built then.
                _rowIndexFromMouseDown = dgvImage.HitTest(e.X, e.Y).RowIndex;
                if (_rowIndexFromMouseDown != -1)
                {
                    Size dragSize = SystemInformation.DragSize;
                    // The box is centred on the press point. With a 4×4 drag size and a press at
                    // (100, 50), the box is (98, 48, 4, 4), and moving outside it starts the drag.
                    _dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                }
                else

                    _dragBoxFromMouseDown = Rectangle.Empty;
            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The drag only starts while the left button is held. The dragged object is the
                // row itself, which DragDrop reads back as DataGridViewRow.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // Rectangle.Empty marks a press outside any row, and no drag starts from it.
                    if (_dragBoxFromMouseDown != Rectangle.Empty && !_dragBoxFromMouseDown.Contains(e.X, e.Y))
                        dgvImage.DoDragDrop(dgvImage.Rows[_rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            // Localised warning text for key MSG_FILE_LENGTH. The literal is the fallback used
            // when no caption is found.
            string strNotice = AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_FILE_LENGTH", "파일 개수를 초과했습니다. \n파일은 최대 9개까지 가능합니다.");

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // FileDrop data holds the full paths of the dropped files.
                string[] path = (string[])e.Data.GetData(DataFormats.FileDrop);
                // At most nine files per drop; anything outside 1..9 gets the count warning.
                if (path.Length >= 1 && path.Length < 10)
                {
                    for (int i = 0; i < path.Length; i++)
                    {
                        _file = System.IO.Path.GetFileName(path[i]);
                        _imageFile = path[i];
                        _path = Path.GetDirectoryName(path[i]);
                        // A file that is not an image is skipped.
                        Image img;
                        try
                        {
                            // Image.FromFile keeps the file locked until the image is disposed.
                            // Only the thumbnail and the dimensions are kept, and the image is
                            // disposed right after.
                            img = Image.FromFile(_imageFile);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        _thumbnail = img.GetThumbnailImage(32, 32, null, IntPtr.Zero);
                        int width = img.Width;
                        int height = img.Height;
                        img.Dispose();
                        // Size text shown in the grid, for example "1920 x 1080".
                        _imgSize = width.ToString() + " x " + height.ToString();
                        // Once all nine rows hold a file, later files in the same drop are
                        // dropped after one warning.
                        if (dgvImage.Rows.Cast<DataGridViewRow>().All(r => r.Cells[ColImage.Name].Value != null))
                        {
                            MessageBox.Show(strNotice, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // AddImageFile reads the fields set just above, so they must be assigned
                        // before this call for each file.
                        AddImageFile();
                    }
                    // Save and clear are enabled after any accepted drop, even when every file was
                    // skipped as unreadable.
                    btnSave.Enabled = true;
                    btnClear.Enabled = true;
                }
                else
                {
                    MessageBox.Show(strNotice, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // DragEventArgs gives screen coordinates, which must become grid-client
                // coordinates before HitTest.
                Point clientPoint = dgvImage.PointToClient(new Point(e.X, e.Y));
                int index = dgvImage.CurrentRow.Index;
                _rowIndexOfItemUnderMouseToDrop = dgvImage.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

                // This is a row move, not a file drop. It needs the Move effect set by DragOver
                // and a drop point on a row.
                if (e.Effect == DragDropEffects.Move && _rowIndexOfItemUnderMouseToDrop != -1)
                {
                    DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                    // Removing before inserting means the target index refers to the list without
                    // the dragged row.
                    dgvImage.Rows.RemoveAt(_rowIndexFromMouseDown);
                    dgvImage.Rows.Insert(_rowIndexOfItemUnderMouseToDrop, rowToMove);
                    // The moved row keeps the grid's selection colour, and the current cell
                    // follows it to its new position.
                    dgvImage.CurrentRow.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#BADFFF");
                    dgvImage.CurrentCell = dgvImage.Rows[_rowIndexOfItemUnderMouseToDrop].Cells[0];
                }
            }
        }

        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            // External files show a copy cursor. Any other data, such as a dragged row, shows none
            // until DragOver switches it to move.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            // Move is set on every DragOver, replacing the Copy from DragEnter. The file branch of
            // DragDrop does not check the effect, so file drops still go through.
            e.Effect = DragDropEffects.Move;
        }

        #endregion

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgvImage.CurrentRow == null)
            {
                return;
            }

            // Row 0 cannot move up.
            if (dgvImage.CurrentRow.Index <= 0)
            {
                return;
            }

            int intCurrentPos = dgvImage.CurrentRow.Index;
            DataGridViewRow row = dgvImage.Rows[intCurrentPos];
            // The row object is removed and inserted one slot higher. The current cell is then
            // moved so the same column stays focused on the moved row.
            dgvImage.Rows.RemoveAt(intCurrentPos);
            dgvImage.Rows.Insert(intCurrentPos - 1, row);
            dgvImage.Rows[intCurrentPos - 1].Selected = true;
            dgvImage.CurrentCell = dgvImage[dgvImage.CurrentCell.ColumnIndex, intCurrentPos - 1];
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgvImage.CurrentRow == null)
            {
                return;
            }

            // The last row, index 8 of 9, cannot move down.
            if (dgvImage.CurrentRow.Index < 0 || (dgvImage.CurrentRow.Index + 1) == dgvImage.Rows.Count)
            {
                return;
            }

            int intCurrentPos = dgvImage.CurrentRow.Index;
            DataGridViewRow row = dgvImage.Rows[intCurrentPos];
            // Same remove-then-insert as btnUp_Click, one slot lower.
            dgvImage.Rows.RemoveAt(intCurrentPos);
            dgvImage.Rows.Insert(intCurrentPos + 1, row);
            dgvImage.Rows[intCurrentPos + 1].Selected = true;
            dgvImage.CurrentCell = dgvImage[dgvImage.CurrentCell.ColumnIndex, intCurrentPos + 1];
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string strNotice = AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_FILE_LENGTH", "파일 개수를 초과했습니다. \n파일은 최대 9개까지 가능합니다.");

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // The filter lists common image types. Files that still fail to load are skipped
                // by the loop below.
                ofd.Filter = "Images Files (*.png; *.jpg; *.jpeg; *.bmp; *.gif)|*.png; *.jpg; *.jpeg; *.bmp; *.gif";
                ofd.FilterIndex = 1;
                ofd.RestoreDirectory = true;
                ofd.Multiselect = true;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // As with dropping, 1 to 9 files are accepted. Selecting ten or more rejects
                    // the whole selection with the count warning.
                    if (ofd.SafeFileNames.Length >= 1 && ofd.SafeFileNames.Length < 10)
                    {
                        // Same per-file steps as the drop handler: load, take a 32×32 thumbnail
                        // and dimensions, dispose, then stop with one warning once all rows are
                        // full.
                        for (int i = 0; i < ofd.SafeFileNames.Length; i++)
                        {
                            _file = System.IO.Path.GetFileName(ofd.FileNames[i]);
                            _imageFile = ofd.FileNames[i];
                            _path = Path.GetDirectoryName(ofd.FileName);
                            Image img;
                            try
                            {
                                img = Image.FromFile(_imageFile);
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            _thumbnail = img.GetThumbnailImage(32, 32, null, IntPtr.Zero);
                            int width = img.Width;
                            int height = img.Height;
                            img.Dispose();
                            _imgSize = width.ToString() + " x " + height.ToString();
                            if (dgvImage.Rows.Cast<DataGridViewRow>().All(r => r.Cells[ColImage.Name].Value != null))
                            {
                                MessageBox.Show(strNotice, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                            AddImageFile();
                        }
                        btnSave.Enabled = true;
                        btnClear.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(strNotice, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void AddImageFile()
        {
            try
            {
                // The image goes to row _index when that row is empty, and _index then advances.
                // Otherwise the first empty row from the top is used, and _index stays where it
                // is. Example: rows 0 to 2 filled, row 1 cleared with Delete (which sets _index to
                // 0); the next image finds row 0 taken and goes into row 1.
                if (dgvImage[ColImage.Name, _index].Value == null)
                {
                    dgvImage.Rows[_index].Cells[ColIcon.Name].Value = _thumbnail;
                    dgvImage.Rows[_index].Cells[ColImage.Name].Value = _file;
                    dgvImage.Rows[_index].Cells[ColSize.Name].Value = _imgSize;
                    dgvImage.Rows[_index].Cells[ColImageNameVisible.Name].Value = _imageFile;
                    _index++;
                }
                else if (dgvImage[ColImage.Name, _index].Value != null)
                {
                    // When no row is empty the loop ends without writing. The callers check for a
                    // full grid before calling, so this case does not arise from them.
                    for (int i = 0; i < dgvImage.Rows.Count; i++)
                    {
                        if (dgvImage[ColImage.Name, i].Value == null)
                        {
                            dgvImage.Rows[i].Cells[ColIcon.Name].Value = _thumbnail;
                            dgvImage.Rows[i].Cells[ColImage.Name].Value = _file;
                            dgvImage.Rows[i].Cells[ColSize.Name].Value = _imgSize;
                            dgvImage.Rows[i].Cells[ColImageNameVisible.Name].Value = _imageFile;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Right-to-left formatting anchors the text's right edge at the given X, so row
            // numbers line up in the header. Row index 0 is drawn as "1".
            var sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            using (var b = new SolidBrush(Color.Black))
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // Mono leaves the inherited row font null where Windows gives the grid's font.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font ?? dgvImage.Font, b, e.RowBounds.Location.X + 35, e.RowBounds.Location.Y + 16, sf);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            ClearDataGridView();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The folder text is used as typed. The file name box only ever holds letters, digits,
            // "_" and "-" because of txtFileName_TextChanged.
            string dir = txtPath.Text;
            // Output name is "<dir><separator><lbl54><name><lblicl>". With the designer texts and the
            // name "promo" this gives "E:\cn1\advert\54_promo.icl" on Windows.
            string file = dir + Path.DirectorySeparatorChar + lbl54.Text + txtFileName.Text + lblicl.Text;
            string strNotice = AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_FILE_SAVE_FAIL", "해당 파일이 존재합니다.");
            string strPath = AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_FILE_PATH_NAME", "경로 또는 파일명을 입력해주세요.");

            // Both the folder and the name are required before any disk check runs.
            if (dir == string.Empty || txtFileName.Text == string.Empty)
            {
                MessageBox.Show(strPath, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DirectoryInfo di = new DirectoryInfo(dir);
            // The path's root is the drive ("E:\" for "E:\cn1\advert", "/" on Linux); a path that
            // is not absolute checks its first segment instead. When that is missing, the message
            // asks for the USB stick; a missing folder under it is created below.
            DirectoryInfo dRoot = new DirectoryInfo(Path.IsPathRooted(dir) ? Path.GetPathRoot(dir) : dir.Split(Path.DirectorySeparatorChar)[0]);

            if (!dRoot.Exists)// USB 연결 폴더 체크
            {
                MessageBox.Show(AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_DIR_PATH", "해당 경로가 존재하지 않습니다.\r\nUSB 및 경로를 다시 확인해주세요."), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A missing output folder is created first, since its root drive already exists. If
            // creating it or saving fails, the MSG_PATH_FAIL warning is shown.
            if (!di.Exists)
            {
                try
                {
                    di.Create();

                    // An existing output file is never overwritten; the user must pick another
                    // name.
                    if (!System.IO.File.Exists(file))
                    {
                        // CheckGridView must run first: it renders the frames into _lstRst, which
                        // SaveICLFile then packs.
                        CheckGridView(dir);
                        SaveICLFile(file);
                    }
                    else
                    {
                        MessageBox.Show(strNotice, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_PATH_FAIL", "The path could not be found.\r\nPlease check the path again."), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (!System.IO.File.Exists(file))
                {
                    // Same render-then-pack order as above, used when the folder already exists.
                    CheckGridView(dir);
                    SaveICLFile(file);
                }
                else
                {
                    MessageBox.Show(strNotice, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void SaveICLFile(string file)
        {
            // The limit is 768000 bytes of packed output, the 768 KB named in the MSG_FILE_SIZE
            // message.
            int filesizeLimit = 768000;
            string strNoticeFileSize = AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_FILE_SIZE", "파일의 크기(768Kbyte)가 초과했습니다. \n파일의 개수 또는 파일의 크기를 줄여주세요.");
            string strSuccess = AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_FILE_SAVE", "파일 생성이 완료되었습니다.");
            string strClear = AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_LIST_CLEAR", "리스트를 비우시겠습니까?");

            // The packed byte count is what gets checked, not the JPEG sizes on disk. Nine images
            // of 80000 bytes each plus any packing overhead can already pass 720000.
            _icl = ICL.ICL.getICL(_lstRst);
            if (_icl.Count <= filesizeLimit)
            {
                // FileMode.Create would truncate an existing file, but btnSave_Click only calls
                // this after checking that the file does not exist.
                using (System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    fs.Write(_icl.ToArray(), 0, _icl.Count);
                }

                // An OK-only box returns OK when acknowledged, after which the user chooses
                // whether to empty the list.
                if (MessageBox.Show(strSuccess, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // OK clears the rows and starts a new temp folder through ClearDataGridView.
                    // Cancel keeps the rows for another save under a different name.
                    if (MessageBox.Show(strClear, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        ClearDataGridView();
                    else
                    {
                        // The rows stay, but the packed bytes and frame list are dropped; the next
                        // save renders them again from the grid.
                        _icl.Clear();
                        _lstRst.Clear();

                        // _index is reset only when row 8, the ninth and last row, is filled;
                        // otherwise new additions continue from the previous slot.
                        if (dgvImage.Rows[8].Cells[ColImage.Name].Value != null)
                        {
                            _index = 0;
                        }
                        // A new timestamped subfolder keeps the next render from writing into the
                        // folder _lstRst just pointed at.
                        CreateTempFolder();
                    }
                }
            }
            else
            {
                MessageBox.Show(strNoticeFileSize, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = string.Empty;
                // The chosen folder replaces the path text, and it is saved on close.
                txtPath.Text = fd.SelectedPath;
            }
        }

        private void txtFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtFileName_Leave(object sender, EventArgs e)
        {
        }

        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void dgvImage_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow selectedRow = dgvImage.Rows[e.RowIndex];
                _selectRowIndex = e.RowIndex;
                // EditedFormattedValue reflects a checkbox even while its edit is not yet
                // committed. An unset checkbox formats as false, so the cast does not fail on a
                // fresh row.
                bool zoom = (bool)dgvImage.Rows[_selectRowIndex].Cells[ColZoom.Name].EditedFormattedValue;
                bool stretch = (bool)dgvImage.Rows[_selectRowIndex].Cells[ColStretch.Name].EditedFormattedValue;
                // An empty row throws here and the catch leaves the preview unchanged.
                string image = selectedRow.Cells[ColImage.Name].Value.ToString();
                lblImageName.Text = image;
                string img = selectedRow.Cells[ColImageNameVisible.Name].Value.ToString();
                Image imgFile = Image.FromFile(img);

                // Equal flags (both off, or both on) show the image centred. Any other combination
                // is left to CheckCell, so this image is not needed and is disposed.
                if (zoom == stretch)
                {
                    // The old preview image is disposed before it is replaced, which releases its
                    // file lock.
                    if (pictureBoxImage.Image != null) pictureBoxImage.Image.Dispose();
                    pictureBoxImage.Image = imgFile;
                    pictureBoxImage.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                else
                {
                    imgFile.Dispose();
                    CheckCell();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            frmSetting setting = new frmSetting();

            // Only on OK: reload the language choice, apply the chosen background colour, then
            // relabel every control in the new language.
            if (setting.ShowDialog() == DialogResult.OK)
            {
                AlteVik.AppInitialize.LoadLanguageSetting();
                Setting dlgSetting = setting.GetSetting();
                SetBackColor(dlgSetting);
                LoadCaption();
            }
        }

        public void SetImageSizeMode(Image img, Color backColor, string name, string sizeMode)
        {
            // Every output frame is 800×480 whatever the source size.
            _pictureBox.Width = 800;
            _pictureBox.Height = 480;

            // The image stays owned by the caller, which disposes it after this method returns.
            _pictureBox.Image = img;

            // Any other sizeMode value leaves the previous SizeMode in place. CheckGridView only
            // passes these three.
            switch (sizeMode)
            {
                case "zoom":
                    _pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    break;

                case "center":
                    _pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    break;

                case "stretch":
                    _pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
            }

            // The bitmap uses ClientSize, so a border on _pictureBox would shrink the frame below
            // 800×480.
            Bitmap bmp = new Bitmap(_pictureBox.ClientSize.Width, _pictureBox.ClientSize.Height);
            try
            {
                _pictureBox.DrawToBitmap(bmp, _pictureBox.ClientRectangle);
                // name begins with the directory separator, so the plain join with _saveImagePath
                // still forms a valid path.
                bmp.Save(_saveImagePath + name, System.Drawing.Imaging.ImageFormat.Jpeg);
                // The saved path is recorded so ICL.ICL.getICL can read every frame in row order.
                System.IO.FileInfo fi = new System.IO.FileInfo(_saveImagePath + name);
                _lstRst.Add(fi);
            }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }
        }

        /// <summary>
        /// Creates a new subfolder named by the current second under _folderName, creating the
        /// parent if needed. Two calls within the same second share one folder.
        /// </summary>
        private void CreateTempFolder()
        {
            // The stamp has second resolution (yyyyMMddHHmmss). It is prefixed with the separator
            // so it can be appended straight onto the root path.
            string rootFolder = Path.DirectorySeparatorChar + DateTime.Now.ToString("yyyyMMddHHmmss");
            DirectoryInfo d = new DirectoryInfo(_folderName);
            // DirectoryInfo's string form is the path it was built from, so this becomes
            // <temp>/AD-Works/Image/<stamp>.
            _saveImagePath = d + rootFolder;

            if (!d.Exists)
            {
                // The root is created first when missing. Both branches then create the stamp
                // folder, which does nothing if it already exists.
                d.Create();

                DirectoryInfo di = new DirectoryInfo(_saveImagePath);
                di.Create();
            }
            else
            {
                DirectoryInfo di = new DirectoryInfo(_saveImagePath);
                di.Create();
            }
        }

        private void DeleteTempFile()
        {
            // Removes every subfolder under the temp root, contents included.
            DirectoryInfo di = new DirectoryInfo(_folderName);

            try
            {
                // A missing temp root makes the enumeration throw, and the outer catch ignores it,
                // as on a first run.
                foreach (System.IO.DirectoryInfo dic in di.EnumerateDirectories())
                {
                    try
                    {
                        dic.Delete(true);
                    }
                    catch (Exception)
                    {
                        // The first subfolder that cannot be deleted, for example because a file
                        // in it is open, stops the loop and leaves the rest in place.
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetUSB(Setting setting)
        {
            // Keeps only the drive letter and colon, so a drive name "F:\" gives "F:" and the path
            // "F:\cn1\advert". A value shorter than two characters throws here.
            string dir = setting.usb.Substring(0, 2);
            txtPath.Text = dir + "\\cn1\\advert";
        }

        public void SetBackColor(Setting setting)
        {
            _imgBackColor = setting.imgColor;
            pictureBoxImage.BackColor = _imgBackColor;
            _pictureBox.BackColor = _imgBackColor;
        }

        private void btnUSB_Click(object sender, EventArgs e)
        {
            try
            {
                DriveInfo[] dvInfo = DriveInfo.GetDrives();
                int cnt = 0;

                // Only ready removable drives are counted. When several exist, the fields keep the
                // last one seen.
                foreach (DriveInfo d in dvInfo)
                {
                    if (d.IsReady && d.DriveType == DriveType.Removable)
                    {
                        cnt++;
                        _usbDeviceName = d.Name;
                        _usbFormat = d.DriveFormat;
                    }
                }

                if (cnt == 1)
                {
                    // With a single drive, _usbFormat comes from that same drive, because the loop
                    // has seen no other removable one.
                    if (_usbFormat == "FAT32")
                    {
                        // A drive name already ends in a separator, so "F:\" plus "cn1\advert"
                        // gives "F:\cn1\advert".
                        txtPath.Text = _usbDeviceName + "cn1\\advert";
                    }
                    else
                    {
                        MessageBox.Show(AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_USB_FORMAT", "FAT32 형식의 USB로 바꿔주세요."), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (cnt > 1)
                {
                    // With several removable drives the user picks one from a list, and SetUSB
                    // builds the path from that choice.
                    frmUsbList usb = new frmUsbList();
                    if (usb.ShowDialog() == DialogResult.OK)
                    {
                        Setting setting = usb.GetSetting();
                        SetUSB(setting);
                    }
                }
                else if (cnt == 0)
                {
                    MessageBox.Show(AlteVik.AppFunctions.GetCaption(AlteVik.AppInformation.Language, "MESSAGE", "MSG_USB", "USB를 꽂아주세요."), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
            }
        }

        public void CheckGridView(string dir)
        {
            // Frames from an earlier save that was refused are not packed again.
            _lstRst.Clear();
            for (int i = 0; i < dgvImage.Rows.Count; i++)
            {
                if (dgvImage.Rows[i].Cells[ColImage.Name].Value != null)
                {
                    // Every frame is saved as JPEG, so the extension is replaced: "photo.png"
                    // becomes "photo.jpg".
                    string file = System.IO.Path.ChangeExtension(dgvImage.Rows[i].Cells[ColImage.Name].Value.ToString(), ".jpg");
                    // The prefix is the row's 1-based position, not a running count, so empty rows
                    // leave gaps. With rows 0 and 2 filled, the names are "\1_a.jpg" and
                    // "\3_c.jpg".
                    int count = i + 1;
                    string fileName = Path.DirectorySeparatorChar.ToString() + count + "_" + file;

                    bool zoom = (bool)dgvImage.Rows[i].Cells[ColZoom.Name].EditedFormattedValue;
                    bool stretch = (bool)dgvImage.Rows[i].Cells[ColStretch.Name].EditedFormattedValue;
                    string image = dgvImage.Rows[i].Cells[ColImageNameVisible.Name].Value.ToString();
                    string sizeMode;

                    // Zoom wins only alone and stretch wins only alone; both or neither fall back
                    // to centre.
                    if (zoom && stretch == false)
                    {
                        sizeMode = "zoom";
                    }
                    else if (zoom == false && stretch)
                    {
                        sizeMode = "stretch";
                    }
                    else
                    {
                        sizeMode = "center";
                    }

                    // Disposing here is safe because the frame has already been saved to disk
                    // inside SetImageSizeMode.
                    using (Image img = Image.FromFile(image))
                    {
                        SetImageSizeMode(img, _imgBackColor, fileName, sizeMode);
                    }
                }
            }
        }

        #region cell click

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (index -1) are handled by
            // dataGridView1_ColumnHeaderMouseClick instead.
            if (e.RowIndex < 0)
            {
                return;
            }

            // Committing first makes Value hold the state after this click, not before it.
            dgvImage.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // Ticks in a row without an image are undone at once. Loading the null path below then
            // throws and the catch ends the handler.
            if (dgvImage.Rows[e.RowIndex].Cells[ColImageNameVisible.Name].Value == null)
            {
                dgvImage.Rows[e.RowIndex].Cells[ColStretch.Index].Value = false;
                dgvImage.Rows[e.RowIndex].Cells[ColZoom.Index].Value = false;
            }

            try
            {
                // The image is loaded before the clicked column is known; a click on any other
                // column disposes it again below.
                Image img = Image.FromFile(dgvImage.Rows[e.RowIndex].Cells[ColImageNameVisible.Name].Value.ToString());

                if (e.ColumnIndex == ColZoom.Index)
                {
                    if (pictureBoxImage.Image != null) pictureBoxImage.Image.Dispose();
                    // Ticking zoom unticks stretch in the same row, and vice versa below, so a
                    // single click never leaves both ticked. Unticking either one falls back to
                    // the centred preview.
                    if (Convert.ToBoolean(dgvImage.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) == true)
                    {
                        dgvImage.Rows[e.RowIndex].Cells[ColStretch.Index].Value = false;
                        pictureBoxImage.Image = img;
                        pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else
                    {
                        pictureBoxImage.Image = img;
                        pictureBoxImage.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                }
                else if (e.ColumnIndex == ColStretch.Index)
                {
                    if (pictureBoxImage.Image != null) pictureBoxImage.Image.Dispose();
                    if (Convert.ToBoolean(dgvImage.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) == true)
                    {
                        dgvImage.Rows[e.RowIndex].Cells[ColZoom.Index].Value = false;
                        pictureBoxImage.Image = img;
                        pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        pictureBoxImage.Image = img;
                        pictureBoxImage.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                }
                else
                {
                    img.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        private void CheckCell()
        {
            try
            {
                // Uses the row stored by dgvImage_RowEnter, so it previews whichever row was last
                // entered.
                bool zoom = (bool)dgvImage.Rows[_selectRowIndex].Cells[ColZoom.Name].EditedFormattedValue;
                bool stretch = (bool)dgvImage.Rows[_selectRowIndex].Cells[ColStretch.Name].EditedFormattedValue;

                // The new image is loaded before the old preview is disposed; if loading throws,
                // the old preview stays as it was.
                Image img = Image.FromFile(dgvImage.Rows[_selectRowIndex].Cells[ColImageNameVisible.Name].Value.ToString());
                if (pictureBoxImage.Image != null) pictureBoxImage.Image.Dispose();

                // Same choice as CheckGridView makes for the saved frame, so the preview matches
                // the output.
                if (zoom == true && stretch == false)
                {
                    pictureBoxImage.Image = img;
                    pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else if (zoom == false && stretch == true)
                {
                    pictureBoxImage.Image = img;
                    pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    pictureBoxImage.Image = img;
                    pictureBoxImage.SizeMode = PictureBoxSizeMode.CenterImage;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion cell click

        private void LoadCaption()
        {
            // Each control's text is set from the caption source by form name, using the current
            // language.
            AlteVik.AppFunctions.LoadCaption(this.Name, this.Controls);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the output folder so InitControl can restore it on the next start.
            Properties.Settings.Default.FileName = txtPath.Text;
            Properties.Settings.Default.Save();
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // Anything other than ASCII letters, digits, "_" and "-" is removed. For example, "my
            // promo!.v2" becomes "mypromov2".
            string pattern = @"[^A-Za-z0-9_-]";

            string repl = Regex.Replace(txtFileName.Text, pattern, "", RegexOptions.Singleline);

            if (!txtFileName.Text.Equals(repl))
            {
                // Setting Text raises TextChanged again. That second pass finds nothing to strip,
                // so it stops there.
                txtFileName.Text = repl;
                // The caret is moved to the end, because replacing the text would otherwise put it
                // at the start.
                txtFileName.SelectionStart = txtFileName.Text.Length;
                txtFileName.ScrollToCaret();
            }
        }

        private void dgvImage_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void dgvImage_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete empties only the last-entered row, leaving an empty slot in place. The row is
            // not removed, so the grid keeps nine rows.
            if (e.KeyData == Keys.Delete)
            {
                dgvImage.Rows[_selectRowIndex].Cells[ColIcon.Name].Value = null;
                dgvImage.Rows[_selectRowIndex].Cells[ColImage.Name].Value = null;
                dgvImage.Rows[_selectRowIndex].Cells[ColSize.Name].Value = null;
                dgvImage.Rows[_selectRowIndex].Cells[ColImageNameVisible.Name].Value = null;
                dgvImage.Rows[_selectRowIndex].Cells[ColZoom.Name].Value = null;
                dgvImage.Rows[_selectRowIndex].Cells[ColStretch.Name].Value = null;
                // With _index back at 0, AddImageFile checks row 0 first and otherwise falls back
                // to the first empty row.
                _index = 0;
                _icl.Clear();
                _lstRst.Clear();
                lblImageName.Text = string.Empty;
                if (pictureBoxImage.Image != null)
                {
                    pictureBoxImage.Image.Dispose();
                    pictureBoxImage.Image = null;
                }
            }
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            var inW = pictureBoxImage.Width;
            var inH = pictureBoxImage.Height;
            // Keeps the preview at the 800×480 (5:3) shape of the output. Integer arithmetic runs
            // before the double conversion: a width of 500 gives 480 × 500 / 800 = 300, and 333
            // gives 199 rather than 199.8.
            double ratio = 480 * inW / 800;

            pictureBoxImage.Size = new Size(inW, Convert.ToInt32(ratio));
            // The strip under the preview follows its width at a fixed 24 pixels in height.
            panel6.Size = new Size(inW, 24);
        }

        private void dgvImage_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header click toggles its whole column. If any row is unticked, all rows get
            // ticked; if every row is already ticked, all are unticked. Example: three of nine
            // ticked gives all nine ticked.
            bool chkState = false;
            string col1, col2;

            if (e.ColumnIndex == ColZoom.Index)
            {
                col1 = ColZoom.Name;
                col2 = ColStretch.Name;
            }
            else if (e.ColumnIndex == ColStretch.Index)
            {
                col1 = ColStretch.Name;
                col2 = ColZoom.Name;
            }
            else
            {
                return;
            }

            for (int i = 0; i < dgvImage.Rows.Count; i++)
            {
                // Convert.ToBoolean treats a null cell as false, so empty rows count as unticked.
                // They get ticked too.
                if (!Convert.ToBoolean(dgvImage.Rows[i].Cells[col1].Value))
                {
                    chkState = true;
                    break;
                }
            }

            for (int i = 0; i < dgvImage.Rows.Count; i++)
            {
                dgvImage.Rows[i].Cells[col1].Value = chkState;

                // Both branches assign false, so the other column always ends up unticked.
                if (chkState == true)
                    dgvImage.Rows[i].Cells[col2].Value = !chkState;
                else
                    dgvImage.Rows[i].Cells[col2].Value = chkState;
            }
            // EndEdit commits the current cell so its shown checkbox state matches the values just
            // written.
            dgvImage.EndEdit();
        }

        private void dgvImage_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
