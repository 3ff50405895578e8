/*
 * Draws a rounded, gradient-filled button with a separate drop-down arrow strip at its right edge,
 * and tracks hover and press for the two parts in four flags. The mouse handlers update those
 * flags and repaint either the strip or the whole control, and HandlePaint reads the flags to pick
 * the fills. The strip's bounds are computed inside HandlePaint and reused by the mouse handlers
 * for hit testing, so until the first paint every press counts as the main button. Releasing a
 * press on the strip raises ArrowClick and opens ContextMenuStrip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalleMex.Logging;

namespace GalleMex.Controls
{
	public class MenuButton : Panel
	{
		public delegate void ArrowClickEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised when a press that began on the arrow strip is released inside it, before any
		/// ContextMenuStrip opens.
		/// </summary>
		public event ArrowClickEventHandler ArrowClick;

		private Color _buttonFillColor;
		private string _buttonText;
		/// <summary>
		/// Pressed and hover flags for the arrow strip and the main area; the mouse handlers set
		/// them and HandlePaint reads them.
		/// </summary>
		private bool _downArrow;

		private bool _downButton;

		private bool _hoverArrow;

		private bool _hoverButton;

		/// <summary>
		/// Arrow strip bounds in client coordinates, recomputed on each paint; it is an empty
		/// rectangle until then.
		/// </summary>
		private Rectangle _overArrow;

		public MenuButton() : base()
		{
			this.MouseLeave += new EventHandler(HandleMouseLeave);
			this.MouseEnter += new EventHandler(HandleMouseEnter);
			this.MouseMove += new MouseEventHandler(HandleMouseMove);
			this.MouseUp += new MouseEventHandler(HandleMouseUp);
			this.MouseDown += new MouseEventHandler(HandleMouseDown);
			this.Paint += new PaintEventHandler(HandlePaint);

			// Every shape is derived from Width and Height, so ResizeRedraw repaints on resize and
			// double buffering avoids flicker.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			// WinForms only accepts a transparent BackColor once this style is set, so it must
			// come before the assignment below.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);


			BackColor = Color.Transparent;
			this.Size = new Size(127, 23);

			_hoverArrow = false;
			_downArrow = false;

			_hoverButton = false;
			_downButton = false;

			_buttonText = this.Name;
			FillColor = Color.FromArgb(198, 197, 215);
		}

		/// <summary>
		/// Keeps the caption in its own field and repaints when it changes; Browsable exposes it in
		/// the designer.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public override string Text
		{
			get { return _buttonText; }
			set
			{
				_buttonText = value;
				this.Invalidate();
			}
		}

		public Color FillColor
		{
			get { return _buttonFillColor; }
			set
			{
				if (_buttonFillColor != value)
				{
					_buttonFillColor = value;
				}
			}
		}


		/// <summary>
		/// Suppresses Click while the arrow strip is held, so an arrow press does not also count as
		/// a button click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (!_downArrow)
			{
				base.OnClick(e);
			}
		}

		private void HandlePaint(object sender, PaintEventArgs e)
		{
			try
			{


				var arrow = new GraphicsPath();
				var outer = new GraphicsPath();
				var inner = new GraphicsPath();
				LinearGradientBrush fillBrush = null;
				var boarderBrush = new SolidBrush(BackColor);
				SizeF textSize = new SizeF();


				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				// Clears the clip area to BackColor first; the same brush is reused later to draw
				// the text.
				e.Graphics.FillRectangle(boarderBrush, e.ClipRectangle);


				// With the default 127x23 size this is (110, 2, 14, 19), a 14px strip inset 3px
				// from the right and 2px top and bottom.
				_overArrow = new Rectangle(Width - 17, 2, 14, Height - 4);


				//add arrow
				arrow.AddLine(Width - 13, Height / 2, Width - 7, Height / 2);
				// With 127x23, Height/2 is 11 by integer division, so the triangle points are
				// (114,11), (120,11) and (117,14), an arrow pointing down.
				arrow.AddLine(Width - 13, Height / 2, Width - 10, Height / 2 + 3);
				arrow.AddLine(Width - 10, Height / 2 + 3, Width - 7, Height / 2);



				// Four 8x8 corner arcs, joined clockwise and then closed, outline a rectangle with
				// 4px rounded corners.
				outer.AddArc(0, 0, 8, 8, 180, 90);
				inner.AddArc(1, 1, 6, 6, 180, 90);
				outer.AddArc(Width - 9, 0, 8, 8, 270, 90);
				inner.AddArc(Width - 8, 1, 6, 6, 270, 90);
				outer.AddArc(Width - 9, Height - 9, 8, 8, 0, 90);
				inner.AddArc(Width - 8, Height - 8, 6, 6, 0, 90);
				outer.AddArc(0, Height - 9, 8, 8, 90, 90);
				inner.AddArc(1, Height - 8, 6, 6, 90, 90);
				outer.CloseAllFigures();
				inner.CloseAllFigures();



				// Covers the normal, hover and hover-pressed looks; a press whose pointer has left
				// the control matches no branch, so only the background is drawn.
				if (!_hoverButton & !_downButton)
				{
					fillBrush = new LinearGradientBrush(this.ClientRectangle, Color.White, FillColor, LinearGradientMode.Vertical);
					e.Graphics.FillPath(fillBrush, outer);
					e.Graphics.DrawPath(Pens.Gray, outer);

				}
				else if (_hoverButton & !_downButton)
				{
					// The default FillColor (198,197,215) shifted by (-31,20,30) gives
					// (167,217,245) at the bottom of the gradient.
					fillBrush = new LinearGradientBrush(e.ClipRectangle, SystemColors.ButtonHighlight, CreateOffsetFillColor(-31, 20, 30), LinearGradientMode.Vertical);
					e.Graphics.FillPath(fillBrush, outer);
					e.Graphics.DrawPath(SystemPens.Highlight, outer);
				}
				else if (_hoverButton & _downButton)
				{
					// The shift (-71,-20,-10) turns the default into (127,177,205) for the pressed
					// look.
					fillBrush = new LinearGradientBrush(e.ClipRectangle, SystemColors.ButtonHighlight, CreateOffsetFillColor(-71, -20, -10), LinearGradientMode.Vertical);
					e.Graphics.FillPath(fillBrush, outer);
					e.Graphics.DrawPath(SystemPens.Highlight, outer);
				}
				// Disposed here because the variable is reused for the arrow strip brush.
				if (fillBrush != null) fillBrush.Dispose();


				// Hover is tested first, but MouseDown clears the hover flag when the strip is
				// pressed, so the pressed gradient shows then.
				if (_hoverArrow)
				{
					fillBrush = new LinearGradientBrush(_overArrow, Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145), LinearGradientMode.Vertical);
					e.Graphics.FillRectangle(fillBrush, _overArrow);
				}
				else if (_downArrow)
				{
					fillBrush = new LinearGradientBrush(_overArrow, Color.FromArgb(255, 211, 142), Color.FromArgb(255, 145, 78), LinearGradientMode.Vertical);
					e.Graphics.FillRectangle(fillBrush, _overArrow);
				}

				if (fillBrush != null) fillBrush.Dispose();

				e.Graphics.FillPath(Brushes.Black, arrow);
				// A gray line and a white line side by side form the divider left of the strip.
				e.Graphics.DrawLine(Pens.Gray, Width - 18, 4, Width - 18, Height - 4);
				e.Graphics.DrawLine(Pens.White, Width - 17, 3, Width - 17, Height - 5);


				boarderBrush.Color = this.ForeColor;
				textSize = e.Graphics.MeasureString(_buttonText, this.Font);
				// Centres the text in the area left of the divider: with Width 127, (127-18)/2 is
				// 54 by integer division, minus half the measured width.
				e.Graphics.DrawString(_buttonText, this.Font, boarderBrush, ((Width - 18) / 2) - (textSize.Width / 2f), Height / 2 - (textSize.Height / 2f));



				boarderBrush.Dispose();
				outer.Dispose();
				inner.Dispose();
				arrow.Dispose();
			}
			catch(Exception ex)
			{
				// Paint errors are logged and flushed rather than rethrown.
				LogHelper.ErrorLogger.Add("DropButton - HandlePaint: ", LogLevels.Normal);
				LogHelper.ErrorLogger.AddException(ex,  LogLevels.Normal);
				LogHelper.ErrorLogger.Flush(null);
			}
		}

		private void HandleMouseDown(object sender, MouseEventArgs e)
		{
			// The hit test uses X only, with strict bounds: with Width 127, X from 111 to 123 is
			// the strip, and X 110 is the main button.
			if (e.X > _overArrow.X & e.X < _overArrow.X + _overArrow.Width)
			{
				if (!_downArrow)
				{
					_downArrow = true;
					_hoverArrow = false;
					// Only the strip repaints, because the main area's look does not change.
					this.Invalidate(_overArrow);
				}
			}
			else if (!_downButton)
			{
				_downButton = true;
				this.Invalidate();
			}
		}

		private void HandleMouseUp(object sender, MouseEventArgs e)
		{
			if (e.X > _overArrow.X & e.X < _overArrow.X + _overArrow.Width)
			{
				// A press that started on the strip and ends on it counts as an arrow click.
				if (_downArrow)
				{
					if (ArrowClick != null)
						ArrowClick(this, EventArgs.Empty);

					// The menu opens in the parent's coordinates, directly under the control's
					// bottom-left corner.
					if (ContextMenuStrip != null)
						ContextMenuStrip.Show(Parent, new Point(Location.X, Location.Y + Height));

					_downArrow = false;
					this.Invalidate(_overArrow);
				}
				else
				{
					// The press began on the main area and was released over the strip, so it is
					// only cleared and no arrow event is raised.
					_downButton = false;
					this.Invalidate();
				}
			}
			else
			{
				// A release outside the strip ends whichever press is active; an arrow press
				// released here raises no ArrowClick.
				if (_downArrow & !_downButton)
				{
					_downArrow = false;
					this.Invalidate();
				}
				else if (_downButton)
				{
					_downButton = false;
					this.Invalidate();
				}
			}
		}

		private void HandleMouseMove(object sender, MouseEventArgs e)
		{
			// Hover states stay fixed while either part is held, so the pressed look is not
			// replaced.
			if (_downArrow | _downButton)
			{
				return;
			}
			if (e.X > _overArrow.X & e.X < _overArrow.X + _overArrow.Width)
			{
				// Repaints only when the pointer crosses the edge of the strip.
				if (!_hoverArrow)
				{
					_hoverArrow = true;
					this.Invalidate(_overArrow);
				}
			}
			else if (_hoverArrow)
			{
				_hoverArrow = false;
				this.Invalidate(_overArrow);
			}
		}

		private void HandleMouseEnter(object sender, EventArgs e)
		{
			_hoverButton = true;
			this.Invalidate();
		}

		private void HandleMouseLeave(object sender, EventArgs e)
		{
			// Leaving drops the arrow press and both hovers but keeps _downButton, which only
			// MouseUp clears.
			_hoverArrow = false;
			_downArrow = false;

			_hoverButton = false;
			this.Invalidate();
		}

		/// <summary>
		/// Adds a signed offset to each FillColor channel and clamps the result to 0..255, so blue
		/// 240 plus 30 becomes 255; alpha is dropped, so the result is opaque.
		/// </summary>
		private Color CreateOffsetFillColor(short redOffset, short greenOffset, short blueOffset)
		{
			int      r = FillColor.R + redOffset;
			int      g = FillColor.G + greenOffset;
			int      b = FillColor.B + blueOffset;

			if (r > 255) {
				r = 255;
			} else if (r < 0){
				r = 0;
			}

			if (g > 255)
			{
				g = 255;
			}
			else if (g < 0)
			{
				g = 0;
			}
			if (b > 255)
			{
				b = 255;
			}
			else if (b < 0)
			{
				b = 0;
			}

			return Color.FromArgb(r, g, b);
		}
	}
}
