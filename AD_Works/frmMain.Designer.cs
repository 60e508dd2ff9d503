namespace AD_Works
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.dgvImage = new System.Windows.Forms.DataGridView();
            this.ColIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColImageNameVisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColZoom = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColStretch = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lbl54 = new System.Windows.Forms.Label();
            this.lblicl = new System.Windows.Forms.Label();
            this.lblUsb = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClear = new MilaVel.RenneTo();
            this.btnSave = new MilaVel.RenneTo();
            this.btnOpen = new MilaVel.RenneTo();
            this.btnSetting = new MilaVel.RenneTo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDown = new MilaVel.RenneTo();
            this.btnUP = new MilaVel.RenneTo();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnUSB = new MilaVel.RenneTo();
            this.btnPath = new MilaVel.RenneTo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblImageName = new System.Windows.Forms.Label();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImage)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvImage
            // 
            this.dgvImage.AllowDrop = true;
            this.dgvImage.AllowUserToAddRows = false;
            this.dgvImage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvImage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvImage.BackgroundColor = System.Drawing.SystemColors.ScrollBar;
            this.dgvImage.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(130, 139, 161);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvImage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvImage.ColumnHeadersHeight = 26;
            this.dgvImage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvImage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIcon,
            this.ColImage,
            this.ColSize,
            this.ColImageNameVisible,
            this.ColZoom,
            this.ColStretch});
            this.dgvImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvImage.EnableHeadersVisualStyles = false;
            this.dgvImage.Location = new System.Drawing.Point(3, 3);
            this.dgvImage.Name = "dgvImage";
            this.dgvImage.RowTemplate.Height = 50;
            this.dgvImage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvImage.Size = new System.Drawing.Size(613, 449);
            this.dgvImage.TabIndex = 0;
            this.dgvImage.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dgvImage.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvImage_CellPainting);
            this.dgvImage.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvImage_CellValueChanged);
            this.dgvImage.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dgvImage.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvImage_RowEnter);
            this.dgvImage.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dgvImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragDrop);
            this.dgvImage.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragEnter);
            this.dgvImage.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragOver);
            this.dgvImage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvImage_KeyDown);
            this.dgvImage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvImage_KeyUp);
            this.dgvImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            this.dgvImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dgvImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseMove);
            // 
            // ColIcon
            // 
            this.ColIcon.HeaderText = "Icon";
            this.ColIcon.Name = "ColIcon";
            this.ColIcon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColImage
            // 
            this.ColImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColImage.HeaderText = "Image";
            this.ColImage.Name = "ColImage";
            this.ColImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColSize
            // 
            this.ColSize.HeaderText = "Size";
            this.ColSize.Name = "ColSize";
            this.ColSize.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColImageNameVisible
            // 
            this.ColImageNameVisible.HeaderText = "ColImageName";
            this.ColImageNameVisible.Name = "ColImageNameVisible";
            this.ColImageNameVisible.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColImageNameVisible.Visible = false;
            // 
            // ColZoom
            // 
            this.ColZoom.HeaderText = "비율 고정";
            this.ColZoom.Name = "ColZoom";
            this.ColZoom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColZoom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColStretch
            // 
            this.ColStretch.HeaderText = "늘이기/줄이기";
            this.ColStretch.Name = "ColStretch";
            this.ColStretch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColStretch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColStretch.Width = 120;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblPath.Location = new System.Drawing.Point(19, 47);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(34, 17);
            this.lblPath.TabIndex = 6;
            this.lblPath.Text = "경로";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFileName.Location = new System.Drawing.Point(19, 140);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(71, 17);
            this.lblFileName.TabIndex = 7;
            this.lblFileName.Text = "File Name";
            // 
            // txtFileName
            // 
            this.txtFileName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFileName.Location = new System.Drawing.Point(136, 137);
            this.txtFileName.MaxLength = 50;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(381, 23);
            this.txtFileName.TabIndex = 8;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            this.txtFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileName_KeyPress);
            this.txtFileName.Leave += new System.EventHandler(this.txtFileName_Leave);
            // 
            // txtPath
            // 
            this.txtPath.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtPath.Location = new System.Drawing.Point(136, 44);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(381, 23);
            this.txtPath.TabIndex = 9;
            this.txtPath.Text = "\\cn1\\advert";
            // 
            // lbl54
            // 
            this.lbl54.AutoSize = true;
            this.lbl54.Font = new System.Drawing.Font("맑은 고딕", 9.75F);
            this.lbl54.Location = new System.Drawing.Point(107, 140);
            this.lbl54.Name = "lbl54";
            this.lbl54.Size = new System.Drawing.Size(28, 17);
            this.lbl54.TabIndex = 10;
            this.lbl54.Text = "54_";
            // 
            // lblicl
            // 
            this.lblicl.AutoSize = true;
            this.lblicl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblicl.Location = new System.Drawing.Point(523, 140);
            this.lblicl.Name = "lblicl";
            this.lblicl.Size = new System.Drawing.Size(25, 16);
            this.lblicl.TabIndex = 11;
            this.lblicl.Text = ".icl";
            // 
            // lblUsb
            // 
            this.lblUsb.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.lblUsb.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblUsb.Location = new System.Drawing.Point(136, 70);
            this.lblUsb.Name = "lblUsb";
            this.lblUsb.Size = new System.Drawing.Size(381, 50);
            this.lblUsb.TabIndex = 16;
            this.lblUsb.Text = "USB 저장 시 \\cn1\\advert 경로로 저장되어야 합니다.\r\nUSB 저장매체 경로를 자동으로 지정하려면 [USB] 버튼을 클릭하세요.";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 700F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1184, 661);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnOpen);
            this.panel1.Controls.Add(this.btnSetting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 655);
            this.panel1.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.Font = new System.Drawing.Font("맑은 고딕", 14.25F);
            this.btnClear.ImageDisabled = global::AD_Works.Properties.Resources.clear_False;
            this.btnClear.ImageNormal = global::AD_Works.Properties.Resources.clear_True;
            this.btnClear.ImagePushed = global::AD_Works.Properties.Resources.clear_click;
            this.btnClear.Location = new System.Drawing.Point(26, 230);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(146, 50);
            this.btnClear.TabIndex = 19;
            this.btnClear.Text = "   CLEAR";
            this.btnClear.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.Font = new System.Drawing.Font("맑은 고딕", 14.25F);
            this.btnSave.ImageDisabled = global::AD_Works.Properties.Resources.save_False;
            this.btnSave.ImageNormal = global::AD_Works.Properties.Resources.save_True;
            this.btnSave.ImagePushed = global::AD_Works.Properties.Resources.save_Click;
            this.btnSave.Location = new System.Drawing.Point(26, 139);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(146, 50);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "   SAVE";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpen.BackgroundImage")));
            this.btnOpen.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOpen.ImageDisabled = global::AD_Works.Properties.Resources.open_Enable_False;
            this.btnOpen.ImageNormal = global::AD_Works.Properties.Resources.open_Enable_True;
            this.btnOpen.ImagePushed = global::AD_Works.Properties.Resources.open_Click;
            this.btnOpen.Location = new System.Drawing.Point(26, 48);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(146, 50);
            this.btnOpen.TabIndex = 17;
            this.btnOpen.Text = "OPEN";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetting.BackgroundImage")));
            this.btnSetting.Font = new System.Drawing.Font("맑은 고딕", 14.25F);
            this.btnSetting.ForeColor = System.Drawing.Color.White;
            this.btnSetting.ImageDisabled = null;
            this.btnSetting.ImageNormal = global::AD_Works.Properties.Resources.setting_true;
            this.btnSetting.ImagePushed = global::AD_Works.Properties.Resources.setting;
            this.btnSetting.Location = new System.Drawing.Point(26, 325);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(146, 50);
            this.btnSetting.TabIndex = 15;
            this.btnSetting.Text = "    SETTING";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(203, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(694, 655);
            this.panel2.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel2.Controls.Add(this.dgvImage, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(694, 655);
            this.tableLayoutPanel2.TabIndex = 18;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tableLayoutPanel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(622, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(69, 449);
            this.panel4.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btnDown, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.btnUP, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(69, 449);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.ImageDisabled = null;
            this.btnDown.ImageNormal = global::AD_Works.Properties.Resources.DOWN;
            this.btnDown.ImagePushed = global::AD_Works.Properties.Resources.Group_6;
            this.btnDown.Location = new System.Drawing.Point(3, 227);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(62, 60);
            this.btnDown.TabIndex = 4;
            this.btnDown.Text = null;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUP
            // 
            this.btnUP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUP.BackgroundImage")));
            this.btnUP.ImageDisabled = null;
            this.btnUP.ImageNormal = global::AD_Works.Properties.Resources.UP;
            this.btnUP.ImagePushed = global::AD_Works.Properties.Resources.Group_5;
            this.btnUP.Location = new System.Drawing.Point(3, 161);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(62, 60);
            this.btnUP.TabIndex = 3;
            this.btnUP.Text = null;
            this.btnUP.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnUSB);
            this.panel5.Controls.Add(this.btnPath);
            this.panel5.Controls.Add(this.txtPath);
            this.panel5.Controls.Add(this.lbl54);
            this.panel5.Controls.Add(this.lblUsb);
            this.panel5.Controls.Add(this.lblicl);
            this.panel5.Controls.Add(this.lblPath);
            this.panel5.Controls.Add(this.txtFileName);
            this.panel5.Controls.Add(this.lblFileName);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 458);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(613, 194);
            this.panel5.TabIndex = 2;
            // 
            // btnUSB
            // 
            this.btnUSB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUSB.BackgroundImage")));
            this.btnUSB.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnUSB.ForeColor = System.Drawing.Color.Black;
            this.btnUSB.ImageDisabled = null;
            this.btnUSB.ImageNormal = global::AD_Works.Properties.Resources.usb;
            this.btnUSB.ImagePushed = global::AD_Works.Properties.Resources.usb_클릭했을_때;
            this.btnUSB.Location = new System.Drawing.Point(532, 76);
            this.btnUSB.Name = "btnUSB";
            this.btnUSB.Size = new System.Drawing.Size(74, 24);
            this.btnUSB.TabIndex = 19;
            this.btnUSB.Text = "USB";
            this.btnUSB.Click += new System.EventHandler(this.btnUSB_Click);
            // 
            // btnPath
            // 
            this.btnPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPath.BackgroundImage")));
            this.btnPath.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPath.ForeColor = System.Drawing.Color.Black;
            this.btnPath.ImageDisabled = null;
            this.btnPath.ImageNormal = global::AD_Works.Properties.Resources.usb;
            this.btnPath.ImagePushed = global::AD_Works.Properties.Resources.usb_클릭했을_때;
            this.btnPath.Location = new System.Drawing.Point(532, 43);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(74, 24);
            this.btnPath.TabIndex = 18;
            this.btnPath.Text = ". . .";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.pictureBoxImage);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(903, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(278, 655);
            this.panel3.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BackgroundImage = global::AD_Works.Properties.Resources.Rectangle_48__2_;
            this.panel6.Controls.Add(this.lblImageName);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.MaximumSize = new System.Drawing.Size(800, 50);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(262, 24);
            this.panel6.TabIndex = 15;
            // 
            // lblImageName
            // 
            this.lblImageName.BackColor = System.Drawing.Color.Transparent;
            this.lblImageName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImageName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImageName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImageName.Location = new System.Drawing.Point(0, 0);
            this.lblImageName.Name = "lblImageName";
            this.lblImageName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblImageName.Size = new System.Drawing.Size(262, 24);
            this.lblImageName.TabIndex = 14;
            this.lblImageName.Text = "label3";
            this.lblImageName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxImage.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxImage.Location = new System.Drawing.Point(3, 27);
            this.pictureBoxImage.MaximumSize = new System.Drawing.Size(800, 480);
            this.pictureBoxImage.MinimumSize = new System.Drawing.Size(262, 140);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(262, 140);
            this.pictureBoxImage.TabIndex = 13;
            this.pictureBoxImage.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1200, 0);
            this.Name = "frmMain";
            this.Text = "AD-Works";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImage)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvImage;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lbl54;
        private System.Windows.Forms.Label lblicl;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.Label lblImageName;
        private System.Windows.Forms.Label lblUsb;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MilaVel.RenneTo btnOpen;
        private MilaVel.RenneTo btnSave;
        private MilaVel.RenneTo btnClear;
        private MilaVel.RenneTo btnSetting;
        private MilaVel.RenneTo btnUP;
        private MilaVel.RenneTo btnDown;
        private MilaVel.RenneTo btnPath;
        private MilaVel.RenneTo btnUSB;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DataGridViewImageColumn ColIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColImageNameVisible;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColZoom;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColStretch;
    }
}
