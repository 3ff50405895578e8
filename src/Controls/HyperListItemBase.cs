using System.Windows.Forms;

namespace GalleMex.Controls
{
	/// <summary>
	/// Base of every HyperList row.
	/// </summary>
	public class HyperListItemBase : UserControl
	{
		/// <summary>
		/// Rows that can be picked override this; the others are never selected.
		/// </summary>
		public virtual bool IsSelected()
		{
			return false;
		}
	}
}
