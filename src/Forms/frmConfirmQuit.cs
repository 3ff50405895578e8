using System.Windows.Forms;

namespace GalleMex.Forms
{
    /// <summary>
    /// Asks before File → Quit. Quit ends the dialog with OK; Cancel and the title-bar button end
    /// it with Cancel.
    /// </summary>
    public partial class frmConfirmQuit : Form
    {
        public frmConfirmQuit()
        {
            InitializeComponent();
        }
    }
}
