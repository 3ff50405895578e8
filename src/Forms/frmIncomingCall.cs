using System;
using System.Drawing;
using System.Windows.Forms;
using GalleMex.BridaNix_Connection;
using GalleMex.Logging;

namespace GalleMex.Forms
{
    /// <summary>
    /// One incoming-call pop-up of ToastNotifier's pool. It is shown on top without taking the
    /// focus, and closing it only hides it, so the pool can show it again for the next call.
    /// </summary>
    public partial class frmIncomingCall : Form
    {
        /// <summary>
        /// The Guid of the call shown; RemoveNotificationByGuid closes the toast that matches.
        /// </summary>
        public Guid ID { get; private set; }

        /// <summary>
        /// True from the moment the pool hands the toast out until it is closed.
        /// </summary>
        public bool IsActive { get; private set; }

        private int _lineNumber;
        private Guid _phoneId;
        private string _target;

        public frmIncomingCall(Point location)
        {
            InitializeComponent();
            // Manual placement is required, otherwise Location is ignored when the form is shown.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = location;
        }

        /// <summary>
        /// The toast must not take the focus from whatever the agent is doing.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void SetIsActive(bool isActive)
        {
            IsActive = isActive;
        }

        /// <summary>
        /// Fills the toast with the call and shows it. lineNumber is the 0-based line of the phone
        /// phoneId that rings.
        /// </summary>
        public void ShowNotification(string description, int lineNumber, Guid phoneId, string brandName,
            string displayNumber, Guid callId, string target)
        {
            ID = callId;
            _lineNumber = lineNumber;
            _phoneId = phoneId;
            _target = target;

            lblBrand.Text = brandName;
            lblDisplayNumber.Text = displayNumber;
            lblDescription.Text = description;

            // Personal answers are offered only when the ringing line allows personal calls.
            btnPersonal.Visible = Communicator.Get().PhoneIDLookup[phoneId].Account.Credentials.OptionsEnablePersonalCalls;

            this.Show();
        }

        private void btnAnswer_Click(object sender, EventArgs e)
        {
            Answer(false);
        }

        private void btnPersonal_Click(object sender, EventArgs e)
        {
            Answer(true);
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            this.Close();
            try
            {
                Communicator.Get().RejectOnLine(_lineNumber, _phoneId);
            }
            catch (Exception ex)
            {
                LogHelper.ErrorLogger.Add("frmIncomingCall - btnReject_Click: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(ex, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
            }
        }

        /// <summary>
        /// Answers first, so the answering line is the current one of the selected account when
        /// CallLogCreated records the log id and opens its page. A personal answer files no log.
        /// </summary>
        private void Answer(bool isPersonal)
        {
            this.Close();
            try
            {
                Communicator com = Communicator.Get();
                com.AnswerOnLine(_lineNumber, _phoneId, isPersonal);

                if (isPersonal)
                {
                    return;
                }

                SIPAccount sipAccount = com.PhoneIDLookup[_phoneId].Account;
                BridaNixAccount account = com.AccountWithVoip(_phoneId);
                account.CreateCallLog(
                    _target, "Call from " + _target, true, sipAccount.Credentials.DefaultGroupID, sipAccount.Credentials.DefaultDepartmentID,
                    account.UserId, com.MainForm.CallLogCreated, _phoneId);
            }
            catch (Exception ex)
            {
                LogHelper.ErrorLogger.Add("frmIncomingCall - Answer: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(ex, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
            }
        }

        /// <summary>
        /// Every close only hides the toast and frees it for the pool; ToastNotifier disposes the
        /// pool at shutdown.
        /// </summary>
        private void frmIncomingCall_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
            SetIsActive(false);
        }
    }
}
