// Stand-in for the ControlVault.MenuSuite menu library: a commercial library that no registry serves.
// Written from what FormMainSmall calls, with only those members: MenuEx keeps an image index for each
// owner-drawn MenuItem and hands its measuring and drawing to its MenuPainter, which draws an image column,
// the item's image and its text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlVault.MenuSuite
{
	public class MenuEx : Component
	{
		private Dictionary<MenuItem, int> imageIndexes = new Dictionary<MenuItem, int>();

		public MenuEx(IContainer container)
		{
			container.Add(this);
		}

		public ImageList ImageList { get; set; }
		public VisualStudioMenuPainter MenuPainter { get; set; }

		public void SetImageIndex(MenuItem item, int index)
		{
			if (!this.imageIndexes.ContainsKey(item))
			{
				item.MeasureItem += new MeasureItemEventHandler(this.Item_MeasureItem);
				item.DrawItem += new DrawItemEventHandler(this.Item_DrawItem);
			}
			this.imageIndexes[item] = index;
		}

		public int GetImageIndex(MenuItem item)
		{
			return this.imageIndexes[item];
		}

		private void Item_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			if (this.MenuPainter != null)
				this.MenuPainter.MeasureItem((MenuItem)sender, e);
		}

		private void Item_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (this.MenuPainter != null)
				this.MenuPainter.DrawItem((MenuItem)sender, e, this.ImageList, this.GetImageIndex((MenuItem)sender));
		}
	}

	public class VisualStudioMenuPainter : Component
	{
		private const int ImageColumn = 24;

		public VisualStudioMenuPainter(IContainer container)
		{
			container.Add(this);
		}

		internal void MeasureItem(MenuItem item, MeasureItemEventArgs e)
		{
			Size text = TextRenderer.MeasureText(item.Text, SystemInformation.MenuFont);
			e.ItemWidth = ImageColumn + text.Width + 16;
			e.ItemHeight = Math.Max(20, text.Height + 6);
		}

		internal void DrawItem(MenuItem item, DrawItemEventArgs e, ImageList images, int index)
		{
			Graphics g = e.Graphics;
			Rectangle r = e.Bounds;
			g.FillRectangle(SystemBrushes.Menu, r);
			g.FillRectangle(SystemBrushes.Control, r.X, r.Y, ImageColumn, r.Height);
			if ((e.State & DrawItemState.Selected) != 0 && item.Enabled)
			{
				using (SolidBrush highlight = new SolidBrush(Color.FromArgb(193, 210, 238)))
					g.FillRectangle(highlight, r.X, r.Y, r.Width - 1, r.Height - 1);
				g.DrawRectangle(SystemPens.Highlight, r.X, r.Y, r.Width - 1, r.Height - 1);
			}
			if (images != null && index >= 0 && index < images.Images.Count)
				images.Draw(g, r.X + (ImageColumn - images.ImageSize.Width) / 2, r.Y + (r.Height - images.ImageSize.Height) / 2, index);
			Rectangle text = new Rectangle(r.X + ImageColumn + 6, r.Y, r.Width - ImageColumn - 6, r.Height);
			TextRenderer.DrawText(g, item.Text, e.Font, text, item.Enabled ? SystemColors.MenuText : SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
		}
	}
}
