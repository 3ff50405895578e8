/*
 * Wraps the login control in an Add Account dialog. Add validates the fields and asks the shared
 * Communicator to register the account. However the form closes, exitWorker then learns whether an
 * account was added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleMex.Forms
{
    public partial class frmAddAccount : Form
    {
        public delegate void ExitDelegate(bool added);

        public ExitDelegate exitWorker;
        private bool didAdd = false;

        public frmAddAccount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every close path (successful Add, Cancel, title bar), so the callback fires once
        /// per closing, with didAdd still false unless Add succeeded.
        /// </summary>
        private void frmAddAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (exitWorker != null)
                exitWorker(didAdd);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!trackLogin.ValidateChildren()) return;

            error.SetError(btnAdd, "");

            if (Communicator.Get().AddTrackAccount(trackLogin.Username, trackLogin.Password, trackLogin.ServerAddress,
                trackLogin.RememberMe))
            {
                didAdd = true;
                Close();
            }
            else
            {
                // The form stays open so the user can correct the details and retry.
                error.SetError(btnAdd, "Unable to add BridaNix account.");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAddAccount_Load(object sender, EventArgs e)
        {
            var ctrl = Communicator.Get().MainForm;

            if (ctrl == null) return;

            Point p = ctrl.Location;
            p.X += 30;
            p.Y += 50;

            this.Location = p;
        }
    }
}
