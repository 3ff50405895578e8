using System;
using System.Windows.Forms;
using GalleMex.BridaNix_Connection;

namespace GalleMex.Forms
{
    /// <summary>
    /// Opened when the server's heartbeat asks for a call (PlaceCall). It shows the number and
    /// the lines of the account the request came for; Call places a BridaNix call on the chosen
    /// line.
    /// </summary>
    public partial class frmVoipSelector : Form
    {
        private string _number;
        private BridaNixAccount _account;

        public frmVoipSelector(string number, BridaNixAccount account)
        {
            InitializeComponent();
            // The saved setting overrides the TopMost value set in the designer.
            this.TopMost = GlobalSettings.Get().AlwaysOnTop;
            _number = number;
            _account = account;

            lblNumber.Text = number;
            // The list follows the order of GetVoipAccounts, so a row index is the line index.
            foreach (SIPAccount sipAccount in _account.GetVoipAccounts())
            {
                lstLines.Items.Add(sipAccount.Credentials.BrandName + " " + Utility.BuildFriendlyPhoneNumber(sipAccount.Credentials.PublicCountryCode, sipAccount.Credentials.PublicPhoneNumber, sipAccount.Credentials.PublicPhoneExtension));
            }

            lstLines.SelectedIndex = _account.SelectedAccount == -1 ? 0 : _account.SelectedAccount;
        }

        /// <summary>
        /// Selects the account and line, then files the call log and dials as the main window's
        /// CallSelection does for a BridaNix call. Nothing is dialed with an empty number or
        /// while the chosen line is on a call.
        /// </summary>
        private void btnCall_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_number) || lstLines.SelectedIndex == -1)
            {
                return;
            }

            Communicator com = Communicator.Get();
            com.ChangeTrackAccounts(_account);
            _account.SetSipAccount(lstLines.SelectedIndex);

            SIPAccount sipAccount = com.GetSelectedVoipAccount();
            if (sipAccount.IsOnCall())
            {
                return;
            }

            // The log is requested before dialing; CallLogCreated runs when it exists, and may run
            // on another thread.
            com.SelectedTrackAccount.CreateCallLog(
                _number, "Call with " + _number, false, sipAccount.Credentials.DefaultGroupID, sipAccount.Credentials.DefaultDepartmentID,
                com.SelectedTrackAccount.UserId, com.MainForm.CallLogCreated);

            com.Call(_number, false);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
