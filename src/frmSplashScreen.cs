/*
 * Shows update progress: ProgressMsg replaces the status label text, and the cancel button raises
 * a shared skip flag.
 */
using System;
using System.Windows.Forms;

namespace WebUpdateJ
{
    public partial class frmSplashScreen : Form
    {
        public frmSplashScreen()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disabled so the skip request is made only once.
            this.btnCancel.Enabled = false;
            mdlCommon.pb_bRequestSkip = true;
            this.UseWaitCursor = true;
        }

        public string ProgressMsg
        {
            set
            {
                this.lblProgressMsg.Text = value;
            }
        }
    }
}
