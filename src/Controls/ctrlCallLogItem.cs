using System;
using GalleMex.CallLogService;
using GalleMex.Delegates;

namespace GalleMex.Controls
{
	/// <summary>
	/// My Call Logs row: the log's subject, number and start date.
	/// </summary>
	public partial class ctrlCallLogItem : HyperListItemBase
	{
		private CallLogInfo _log;
		private SelectionDelegate _edit;

		public ctrlCallLogItem(CallLogInfo log, SelectionDelegate edit)
		{
			InitializeComponent();
			_log = log;
			_edit = edit;

			lblSubject.Text = log.Subject;
			lblCallNumber.Text = log.CallNumber;
			lblDateStart.Text = log.DateStart.ToString("g");
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// The log's id, as text, is what the edit page is opened with.
			_edit(_log.CallLogID.ToString());
		}
	}
}
