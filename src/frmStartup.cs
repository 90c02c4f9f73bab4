/*
 * Borderless wait window holding one fixed startup message label.
 */
namespace WebUpdateJ
{
    using System.Windows.Forms;

    public partial class frmStartup : Form
    {
        public frmStartup()
        {
            this.InitializeComponent();
        }
    }
}
