using System;
using System.Windows.Forms;

namespace GalleMex.Forms
{
    /// <summary>
    /// Sign-in dialog shown when no saved account signed in. It ends with OK only after an account
    /// was added; Cancel and the title-bar button end it with Cancel.
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the server when the login control's validation fails.
            if (!trackLogin.ValidateChildren()) return;

            // Clears the previous failure message before trying again.
            error.SetError(btnLogin, "");

            if (Communicator.Get().AddTrackAccount(trackLogin.Username, trackLogin.Password, trackLogin.ServerAddress,
                trackLogin.RememberMe))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                error.SetError(btnLogin, "Unable to log in to BridaNix.");
            }
        }
    }
}
