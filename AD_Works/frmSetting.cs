/*
 * Settings dialog that shows the language and image background colour from config.ini and lets the
 * user change them. On OK it writes both back to config.ini and closes with DialogResult.OK.
 * Afterwards the caller reads only the chosen colour through GetSetting; the language is saved but
 * not returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlteVik;

namespace AD_Works
{
    public partial class frmSetting : Form
    {
        public frmSetting()
        {
            InitializeComponent();

            cmbLanguage.Items.AddRange(Enum.GetNames(typeof(AppCountryCodeName)));
            // Index 0 is the fallback when config.ini cannot be loaded.
            cmbLanguage.SelectedIndex = 0;

            // Current values from config.ini.
            if (AppInitialize.LoadAppConfiguration())
            {
                cmbLanguage.SelectedItem = AppInformation.Language.ToString();
                btnColor.BackColor = AppInformation.PictureBoxInfo.ImageBackColor;
            }

            AppFunctions.LoadCaption(this.Name, this.Controls);
        }

        public Setting GetSetting()
        {
            Setting setting = new Setting();
            setting.imgColor = btnColor.BackColor;
            return setting;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = btnColor.BackColor;
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    btnColor.BackColor = cd.Color;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Color color = btnColor.BackColor;
            WinAPI.SetInIValue("APP", "LANGUAGE", cmbLanguage.SelectedItem.ToString());
            // Stored as "R,G,B" with alpha dropped, e.g. "4,5,6" for Color.FromArgb(4, 5, 6).
            WinAPI.SetInIValue("Image_BackColor", "Back_Color", color.R + "," + color.G + "," + color.B);
            DialogResult = DialogResult.OK;
        }
    }
}
