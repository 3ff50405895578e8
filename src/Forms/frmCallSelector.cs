/*
 * Shows a small picker offering a BridaNix call, a personal call or cancel; each button hands its
 * choice string to the callback passed in and then closes the form.
 */
using System;
using System.Windows.Forms;

namespace GalleMex.Forms
{
	public partial class frmCallSelector : Form
    {
		/// <summary>
		/// Receives "PERSONAL", "BRIDANIX" or "CANCEL". Closing from the title bar calls it
		/// with nothing.
		/// </summary>
		private GalleMex.Delegates.SelectionDelegate _st;
        
        public frmCallSelector(GalleMex.Delegates.SelectionDelegate st)
        {
            InitializeComponent();
            // Replaces the designer's TopMost value with the user's setting.
            this.TopMost = GlobalSettings.Get().AlwaysOnTop;
            _st = st;
            GalleMex.Forms.frmCommunicator com = Communicator.Get().MainForm;
            // Without a main form the default start position is kept; otherwise the picker opens
            // at the point the main form reports for its call button.
            if (com != null)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = com.GetCallButtonLocation();
            }
        }
                
        private void btnPersonalCall_Click(object sender, EventArgs e)
        {
            if (_st != null)
                _st("PERSONAL");
            this.Close();
        }

		private void btnSTCall_Click(object sender, EventArgs e)
        {
            if (_st != null)
                _st("BRIDANIX");
            this.Close();
        }		

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_st != null)
                _st("CANCEL");
            this.Close();
        }
    }
}
