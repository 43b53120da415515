/*
 * A menu item that measures and paints itself: each constructor turns on owner drawing (the first
 * one only when the text is not "-"), and the ones taking an image keep it for painting. Windows
 * then calls OnMeasureItem to size the item and OnDrawItem to paint it. Both go through
 * ShortcutText, so the measured width leaves room for the right-aligned shortcut the draw step
 * paints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// A menu item that draws its image beside its text.
	/// A "-" separator is left to the system.
	/// </summary>
	public class RichMenuItem : System.Windows.Forms.MenuItem
	{
		private Image MyImage;

		public RichMenuItem(string text) : base(text)
		{
			// With OwnerDraw left false, the system draws a "-" item as a separator line.
			OwnerDraw = text != "-";
		}

		public RichMenuItem(string text, EventHandler onClick) : base(text, onClick)
		{
			OwnerDraw = true;
		}

		public RichMenuItem(string text, EventHandler onClick, Image image) : base(text, onClick)
		{
			MyImage = image;
			OwnerDraw = true;
		}

		public RichMenuItem(string text, EventHandler onClick, Shortcut shortcut, Image image) : base(text, onClick, shortcut)
		{
			MyImage = image;
			OwnerDraw = true;
		}

		// the shortcut as shown on the right, e.g. "Alt+F4"
		private string ShortcutText
		{
			get
			{
				// An empty result adds no shortcut width when measuring and draws nothing on the
				// right.
				if(!ShowShortcut || Shortcut == Shortcut.None)
					return "";
				return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)Shortcut);
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			// The four spaces keep a gap before the shortcut, and the 28 px cover the 24 px image
			// column plus a 4 px right margin, so text measured 100 px wide gives an item width of
			// 128.
			SizeF size = e.Graphics.MeasureString(Text + "    " + ShortcutText, SystemInformation.MenuFont);
			e.ItemWidth = (int)size.Width + 28;
			// Sets the height to at least 16 px for the image, plus 6 px of padding, so text 13 px
			// high gives 22.
			e.ItemHeight = Math.Max((int)size.Height, 16) + 6;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			bool selected = (e.State & DrawItemState.Selected) != 0;
			e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);
			if(MyImage != null)
				e.Graphics.DrawImage(MyImage, e.Bounds.Left + 3, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16);
			Brush brush = !Enabled ? SystemBrushes.GrayText : (selected ? SystemBrushes.HighlightText : SystemBrushes.MenuText);
			RectangleF textBounds = new RectangleF(e.Bounds.Left + 24, e.Bounds.Top, e.Bounds.Width - 28, e.Bounds.Height);
			StringFormat format = new StringFormat();
			// Show draws a "&" mnemonic as an underlined letter instead of a literal ampersand.
			format.HotkeyPrefix = HotkeyPrefix.Show;
			format.LineAlignment = StringAlignment.Center;
			e.Graphics.DrawString(Text, SystemInformation.MenuFont, brush, textBounds, format);
			// Reuses the same rectangle; Far alignment puts the shortcut against its right edge.
			format.Alignment = StringAlignment.Far;
			e.Graphics.DrawString(ShortcutText, SystemInformation.MenuFont, brush, textBounds, format);
		}
	}
}
