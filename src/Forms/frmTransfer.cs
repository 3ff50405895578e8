using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleMex.Data;
using GalleMex.Logging;
using GalleMex.VoipService;

namespace GalleMex.Forms
{
    /// <summary>
    /// Transfers the current call of a phone: blind to a contact or a typed number, or attended
    /// to the call on one of the phone's other busy lines.
    /// </summary>
    public partial class frmTransfer : Form
    {
        private ContactItem[] _contacts;
        private List<LineInfo> _inUseLines;
        private SoftPhone _phone;

        public frmTransfer(ContactItem[] contacts, List<LineInfo> inUseLines, SoftPhone phone)
        {
            InitializeComponent();
            // The saved setting overrides the TopMost value set in the designer.
            this.TopMost = GlobalSettings.Get().AlwaysOnTop;
            _contacts = contacts;
            _inUseLines = inUseLines;
            _phone = phone;

            if (_contacts != null)
            {
                foreach (ContactItem contact in _contacts)
                {
                    lstContacts.Items.Add(contact.Name + " - " + contact.PhoneNumber);
                }
            }

            foreach (LineInfo line in _inUseLines)
            {
                lstLines.Items.Add(line.ToString());
            }
        }

        /// <summary>
        /// Picking a contact puts its number in the box, where it can still be edited.
        /// </summary>
        private void lstContacts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstContacts.SelectedIndex == -1)
                return;

            txtNumber.Text = _contacts[lstContacts.SelectedIndex].PhoneNumber;
        }

        /// <summary>
        /// Blind transfer of the current call to the number in the box. An empty number
        /// transfers nothing and leaves the dialog open.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            string number = txtNumber.Text;
            if (string.IsNullOrWhiteSpace(number))
                return;

            bool result = _phone.Transfer(number);
            LogHelper.TransferLogger.Add("Blind transfer to " + number + ". Result: " + result, LogLevels.Normal);
            LogHelper.TransferLogger.Flush();
            this.Close();
        }

        /// <summary>
        /// Attended transfer of the current call to the call on the chosen line. LineNumber is
        /// 1-based, the phone's line index 0-based.
        /// </summary>
        private void btnAttended_Click(object sender, EventArgs e)
        {
            if (lstLines.SelectedIndex == -1)
                return;

            int index = _inUseLines[lstLines.SelectedIndex].LineNumber - 1;
            string number = _phone.GetPhoneNumberForLine(index);
            bool result = _phone.AtndTransfer(index, number);
            LogHelper.TransferLogger.Add("Attended transfer to line " + (index + 1) + " (" + number + "). Result: " + result, LogLevels.Normal);
            LogHelper.TransferLogger.Flush();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
