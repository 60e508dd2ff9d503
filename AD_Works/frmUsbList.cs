/*
 * Dialog listing the drives that are ready and removable so the user can pick one; after OK,
 * GetSetting returns the picked drive's root name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace AD_Works
{
    public partial class frmUsbList : Form
    {
        /// <summary>
        /// Kept parallel to lstUsb.Items: index i in both refers to the same drive.
        /// </summary>
        private List<DriveInfo> _drives = new List<DriveInfo>();

        public frmUsbList()
        {
            InitializeComponent();

            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                if (d.IsReady && d.DriveType == DriveType.Removable)
                {
                    _drives.Add(d);
                    lstUsb.Items.Add(d.Name + " (" + d.DriveFormat + ")");
                }
            }

            AlteVik.AppFunctions.LoadCaption(this.Name, this.Controls);
        }

        /// <summary>
        /// Needs a selection, which btnOK_Click requires before it returns OK.
        /// </summary>
        public Setting GetSetting()
        {
            Setting setting = new Setting();
            setting.usb = _drives[lstUsb.SelectedIndex].Name;
            return setting;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstUsb.SelectedIndex >= 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
