using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleMex.Controls
{
    /// <summary>
    /// User name, password and server address of a BridaNix account, with Remember me. Each field
    /// shows an error when it is left empty, and ValidateChildren() then returns false.
    /// </summary>
    public partial class ctrlBridaNixLogin : UserControl
    {
        /// <summary>
        /// Set while ValidateChildren runs. Only then does an empty field cancel its validation, so
        /// leaving a field or closing the form is never held up by it.
        /// </summary>
        private bool validatingAll = false;

        public ctrlBridaNixLogin()
        {
            InitializeComponent();
        }

        public string Username
        {
            get { return txtUsername.Text; }
            set { txtUsername.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public string ServerAddress
        {
            get { return txtServerAddress.Text; }
            set { txtServerAddress.Text = value; }
        }

        public bool RememberMe
        {
            get { return chkRememberMe.Checked; }
        }

        public override bool ValidateChildren()
        {
            validatingAll = true;
            try
            {
                return base.ValidateChildren();
            }
            finally
            {
                validatingAll = false;
            }
        }

        private void txtUsername_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !CheckField(txtUsername, txtUsername.Text.Trim() == "", "Please enter your user name.");
        }

        private void txtPassword_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !CheckField(txtPassword, txtPassword.Text == "", "Please enter your password.");
        }

        private void txtServerAddress_Validating(object sender, CancelEventArgs e)
        {
            // The designer presets "http://", so that prefix alone counts as empty.
            string address = txtServerAddress.Text.Trim();
            e.Cancel = !CheckField(txtServerAddress,
                address == "" || string.Equals(address, "http://", StringComparison.OrdinalIgnoreCase),
                "Please enter the BridaNix server address.");
        }

        /// <summary>
        /// Shows message at the field when empty is true and clears it otherwise; returns false
        /// for an empty field only while ValidateChildren runs.
        /// </summary>
        private bool CheckField(Control field, bool empty, string message)
        {
            error.SetError(field, empty ? message : "");
            return !(empty && validatingAll);
        }
    }
}
