using System;
using GalleMex.Data;
using GalleMex.Delegates;

namespace GalleMex.Controls
{
	/// <summary>
	/// Recent Calls row: the call type's image, the number, the start date and the length.
	/// </summary>
	public partial class ctrlRecentCall : HyperListItemBase
	{
		private CallInfo _call;
		private NumberTypeDelegate _dial;

		public ctrlRecentCall(CallInfo call, NumberTypeDelegate dial)
		{
			InitializeComponent();
			_call = call;
			_dial = dial;

			switch (call._type)
			{
				case CallType.INCOMING:
					picType.Image = Properties.Resources.Incoming;
					break;
				case CallType.OUTGOING:
					picType.Image = Properties.Resources.Outgoing;
					break;
				case CallType.MISSED:
					picType.Image = Properties.Resources.Missed;
					break;
			}
			lblNumber.Text = call._target;
			lblDate.Text = call._startDate.ToString("g");
			// Same format as a line's call time: mm:ss, or hh:mm:ss from an hour up.
			TimeSpan span = TimeSpan.FromSeconds(call._duration);
			lblDuration.Text = span.ToString(span.TotalMinutes >= 60 ? "hh\\:mm\\:ss" : "mm\\:ss");
		}

		private void btnCall_Click(object sender, EventArgs e)
		{
			_dial(_call._target, "BRIDANIX");
		}
	}
}
