using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalleMex.Controls
{
	/// <summary>
	/// Scrolling list of HyperListItemBase rows, stacked top to bottom, each ItemHeight high and as
	/// wide as the list, with RowColor and RowColorAlt alternating. The panel holding the rows is
	/// the list's first control.
	/// </summary>
	public partial class HyperList : UserControl
	{
		/// <summary>
		/// The rows in display order.
		/// </summary>
		public List<HyperListItemBase> items = new List<HyperListItemBase>();

		private int _itemHeight = 40;
		private Color _rowColor = SystemColors.Control;
		private Color _rowColorAlt = SystemColors.Control;

		public HyperList()
		{
			InitializeComponent();
		}

		public int ItemHeight
		{
			get { return _itemHeight; }
			set
			{
				_itemHeight = value;
				LayoutItems();
			}
		}

		public Color RowColor
		{
			get { return _rowColor; }
			set
			{
				_rowColor = value;
				LayoutItems();
			}
		}

		public Color RowColorAlt
		{
			get { return _rowColorAlt; }
			set
			{
				_rowColorAlt = value;
				LayoutItems();
			}
		}

		public void AddItem(HyperListItemBase item)
		{
			items.Add(item);
			// Docked rows stack by reverse z-order, so each new row goes to the front to land last.
			item.Dock = DockStyle.Top;
			pnlItems.Controls.Add(item);
			item.BringToFront();
			LayoutItems();
		}

		public void Clear()
		{
			pnlItems.Controls.Clear();
			foreach (HyperListItemBase item in items)
			{
				item.Dispose();
			}
			items.Clear();
			pnlItems.AutoScrollPosition = new Point(0, 0);
		}

		private void LayoutItems()
		{
			for (int i = 0; i < items.Count; i++)
			{
				items[i].Height = _itemHeight;
				items[i].BackColor = (i % 2 == 0) ? _rowColor : _rowColorAlt;
			}
		}
	}
}
