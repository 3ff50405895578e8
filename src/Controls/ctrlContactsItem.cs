/*
 * Shows a contact's name and number as a list row; pressing Call hands the number to the dial
 * delegate given at construction.
 */
using System;
using GalleMex.Delegates;
using GalleMex.VoipService;

namespace GalleMex.Controls
{
	/// <summary>
	/// Contacts row: the contact's name and number.
	/// </summary>
	public partial class ctrlContactsItem : HyperListItemBase
	{
		private ContactItem _contact;
		private NumberTypeDelegate _dial;

		public ctrlContactsItem(ContactItem contact, NumberTypeDelegate dial)
		{
			InitializeComponent();
			_contact = contact;
			_dial = dial;

			lblName.Text = contact.Name;
			lblPhoneNumber.Text = contact.PhoneNumber;
		}

		private void btnCall_Click(object sender, EventArgs e)
		{
			// Every call from this row is placed with the type BRIDANIX.
			_dial(_contact.PhoneNumber, "BRIDANIX");
		}
	}
}
