/*
 * A list row for one account. Init fills the header label and the remember-me box, and adds one
 * grid row per voice account, each starting unchecked. Whether the row is selected comes from
 * chkSelected through IsSelected, and any grid cell selection is cancelled as soon as it happens.
 */
using System;
using System.Windows.Forms;
using GalleMex.BridaNix_Connection;

namespace GalleMex.Controls
{
	public partial class TrackAccountListItem : HyperListItemBase
	{

		public TrackAccountListItem()
		{
			InitializeComponent();
			// Rows come only from Init, so the blank new-row line is hidden.
			gridVoipAccounts.AllowUserToAddRows = false;
			
			
			gridVoipAccounts.CellStateChanged += GridVoipAccounts_CellStateChanged;
		}

		public bool Remembered
		{
			get { return chkRememberMe.Checked; }
		}

		public void Init(BridaNixAccount account)
		{
			label1.Text = account.Username + " - " + account.ServerAddress;
			chkRememberMe.Checked = account.RememberMe;
			foreach (var v in account.GetVoipAccounts())
			{

				// Values follow the column order: enable box (unchecked), display name, formatted
				// phone number.
				gridVoipAccounts.Rows.Add(new object[]{ false, v.Credentials.UserDisplayName, Utility.BuildFriendlyPhoneNumber(
					v.Credentials.PublicCountryCode, v.Credentials.PublicPhoneNumber, v.Credentials.PublicPhoneExtension) });
			}
		}

		private void TrackAccountListItem_Enter(object sender, EventArgs e)
		{
			// Entering the item hands focus to its parent.
			// Under Mono a row being disposed can still get Enter after it has left the list.
			this.Parent?.Focus();
		}

		void GridVoipAccounts_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
		{
			// Clears any cell selection at once, so the grid never shows highlighted cells.
			if(e.StateChanged == DataGridViewElementStates.Selected) e.Cell.Selected = false;
		}

		public override bool IsSelected()
		{
			return chkSelected.Checked;
		}
	}
}
