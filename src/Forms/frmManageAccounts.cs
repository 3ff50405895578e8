/*
 * Lists the accounts from Communicator.GetAccounts as rows in hyperList1 and lets the user add,
 * mark for removal and edit RememberMe flags. Marked accounts are only hidden until OK is pressed,
 * when the flags are written and the removals applied. removedAccountIndexes holds positions in
 * the GetAccounts order, and RefreshList, btnRemoveAccount_Click and PopulateAccountChanges all
 * step over those same positions to keep visible rows and stored accounts in step.
 */
using GalleMex.Controls;
using GalleMex.Delegates;
using GalleMex.BridaNix_Connection;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleMex.Forms
{
    public partial class frmManageAccounts : Form
    {
        /// <summary>
        /// Kept while the add dialog is open so that repeated clicks bring the same instance
        /// forward; OnAddExit clears it.
        /// </summary>
        public frmAddAccount AddAccount; //sub dialog
        private List<BridaNixAccount> accounts;
        private ExitDelegate exit;
        /// <summary>
        /// Positions in the GetAccounts list that the user marked for removal; nothing is removed
        /// from the Communicator until OK is pressed.
        /// </summary>
        List<int> removedAccountIndexes = new List<int>();

        public frmManageAccounts(ExitDelegate del)
        {
            InitializeComponent();
            this.TopMost = GlobalSettings.Get().AlwaysOnTop;
            // A spare item is built only to read its size, which sets the row height and the
            // list's smallest size.
            TrackAccountListItem temp = new TrackAccountListItem();
            this.hyperList1.MinimumSize = new Size(temp.Width, temp.Height);
            this.hyperList1.ItemHeight = temp.Height;
            exit = del;
            accounts = Communicator.Get().GetAccounts();
            foreach (BridaNixAccount account in accounts)
            {
                TrackAccountListItem accItem = new TrackAccountListItem();
                accItem.Init(account);
                hyperList1.AddItem(accItem);
            }
        }

        #region Events Handlers

        private void btnAddAccount_Click(System.Object sender, System.EventArgs e)
        {
            if (this.AddAccount == null)
            {
                AddAccount = new frmAddAccount();
                AddAccount.exitWorker += OnAddExit;
            }
            AddAccount.Show();
            AddAccount.BringToFront();
        }

        /// <summary>
        /// Called by the add dialog when it exits. The list is rebuilt only if an account was
        /// added, and the field is cleared so the next click creates a new dialog.
        /// </summary>
        public void OnAddExit(bool added)
        {
            if (added)
            {
                RefreshList();
            }
            AddAccount = null;
        }

        public void RefreshList()
        {
            hyperList1.Clear();
            accounts = Communicator.Get().GetAccounts();
            // x counts every account, hidden or not, so it matches the stored removal positions.
            int x = 0;
            foreach (BridaNixAccount account in accounts)
            {
                if (!removedAccountIndexes.Contains(x))
                {
                    TrackAccountListItem accItem = new TrackAccountListItem();
                    accItem.Init(account);
                    hyperList1.AddItem(accItem);
                }
                x += 1;
            }
        }

        /// <summary>
        /// Writes the changes, then closes the form, which raises FormClosing. DialogResult is set
        /// to OK only when the list's first control has children. Exceptions are logged and
        /// flushed, not rethrown.
        /// </summary>
        void Saved()
        {
            try
            {
                this.PopulateAccountChanges();
                if (hyperList1.Controls[0].HasChildren)
                {
                    this.DialogResult = DialogResult.OK;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                Logging.LogHelper.ErrorLogger.Add("frmManageAccounts - Saved: ", Logging.LogLevels.Normal);
                Logging.LogHelper.ErrorLogger.AddException(ex, Logging.LogLevels.Normal);
                Logging.LogHelper.ErrorLogger.Flush(null);
            }
        }

        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            this.Hide();
            Debugging.Checkpoint();
            this.Invoke(new MethodInvoker(() =>
            {
                Saved();
            }));
            Debugging.Checkpoint();
        }

        /// <summary>
        /// With account 1 removed and three rows shown, the rows map to accounts 0, 2 and 3.
        /// </summary>
        void PopulateAccountChanges()
        {
            Communicator com = Communicator.Get();
            int x = 0;
            foreach (TrackAccountListItem item in hyperList1.items)
            {
                // The list no longer shows the accounts marked for removal, so their indexes are
                // skipped.
                while (removedAccountIndexes.Contains(x))
                {
                    x += 1;
                }
                accounts[x].RememberMe = item.Remembered;
                x += 1;
            }

            // RememberMe flags are written by position before any removal is applied. SaveAccounts
            // then saves both kinds of change together. Removing from the highest index down keeps
            // the lower indexes pointing at their accounts.
            foreach (int i in removedAccountIndexes.OrderByDescending(n => n))
            {
                com.RemoveTrackAccount(i);
            }
            com.SaveAccounts();
        }


        private void btnRemoveAccount_Click(System.Object sender, System.EventArgs e)
        {
            // With account 1 already removed, selecting the second visible row marks index 2: the
            // first row gives 0, then 1 is skipped.
            int index = 0;
            foreach (HyperListItemBase item in hyperList1.items)
            {
                // Accounts already marked for removal are not listed, so their indexes are
                // skipped, as in PopulateAccountChanges.
                while (removedAccountIndexes.Contains(index))
                {
                    index += 1;
                }
                if (item.IsSelected())
                {
                    removedAccountIndexes.Add(index);
                }
                index += 1;
            }
            this.RefreshList();
        }



        private void frmManageAccounts_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.exit != null)
            {
                exit();
            }
        }
        #endregion

        /// <summary>
        /// Places the form 25 pixels right of and 40 below the main form; with no main form it
        /// keeps its default position.
        /// </summary>
        private void frmManageAccounts_Load(object sender, EventArgs e)
        {
            frmCommunicator main = Communicator.Get().MainForm;
            if (main == null)
            {
                return;
            }
            this.Location = main.Location;
            this.Location = new Point(this.Location.X + 25, this.Location.Y + 40);
        }

    }
}
