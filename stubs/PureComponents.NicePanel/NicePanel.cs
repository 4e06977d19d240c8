// Stand-in for the PureComponents.NicePanel control library: a commercial library that no registry serves.
// Written from what 9CalFree calls, with only those members: a panel that paints its container, header and
// footer from its style, closes or minimizes its form from the header's boxes, and drags its form.
// The maker's clip art is not drawn.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PureComponents.NicePanel
{
	public enum ImageClipArt { Default, None }
	public enum ContainerImageSize { Small, Normal }
	public enum BorderStyle { ThreeD = 2 }
	public enum CaptionAlign { Left = 0 }
	public enum FillStyle { Solid = 0, Diagonal = 1 }
	public enum Shape { Rectangle = 1 }
	public enum PanelHeaderSize { Small = 16, Normal = 24 }
	public enum MouseMoveTarget { Form }

	public class ContainerImage
	{
		private Image image;

		public ContentAlignment Alignment { get; set; }
		public ImageClipArt ClipArt { get; set; }
		// Kept as a Bitmap: libgdiplus loses the images of the panel's children where the panel draws
		// a JPEG image read from a stream.
		public Image Image
		{
			get { return this.image; }
			set { this.image = value == null ? null : new Bitmap(value); }
		}
		public ContainerImageSize Size { get; set; }
		public int Transparency { get; set; }
	}

	public class HeaderImage
	{
		public ImageClipArt ClipArt { get; set; }
		public Image Image { get; set; }
	}

	public class PanelStyle
	{
		public ContainerStyle ContainerStyle { get; set; }
		public PanelHeaderStyle FooterStyle { get; set; }
		public PanelHeaderStyle HeaderStyle { get; set; }
	}

	public class ContainerStyle
	{
		public Color BackColor { get; set; }
		public Color BaseColor { get; set; }
		public Color BorderColor { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public CaptionAlign CaptionAlign { get; set; }
		public Color FadeColor { get; set; }
		public FillStyle FillStyle { get; set; }
		public Color FlashItemBackColor { get; set; }
		public Color FocusItemBackColor { get; set; }
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public Shape Shape { get; set; }
	}

	public class PanelHeaderStyle
	{
		public Color BackColor { get; set; }
		public Color ButtonColor { get; set; }
		public Color FadeColor { get; set; }
		public FillStyle FillStyle { get; set; }
		public Color FlashBackColor { get; set; }
		public Color FlashFadeColor { get; set; }
		public Color FlashForeColor { get; set; }
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public PanelHeaderSize Size { get; set; }
	}

	public class NicePanel : Panel
	{
		private bool dragging;
		private Point dragOffset;

		public NicePanel()
		{
			this.FooterVisible = true;
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;
		}

		public bool CloseButton { get; set; }
		public bool CollapseButton { get; set; }
		public ContainerImage ContainerImage { get; set; }
		public bool ContextMenuButton { get; set; }
		public HeaderImage FooterImage { get; set; }
		public string FooterText { get; set; }
		public bool FooterVisible { get; set; }
		public HeaderImage HeaderImage { get; set; }
		public string HeaderText { get; set; }
		public bool IsExpanded { get; set; }
		public bool MinimizeButton { get; set; }
		// Form, the only target the callers name: dragging the panel moves its form.
		public MouseMoveTarget MouseMoveTarget { get; set; }
		public bool OriginalFooterVisible { get; set; }
		public int OriginalHeight { get; set; }
		public bool ShowChildFocus { get; set; }
		public PanelStyle Style { get; set; }

		private int HeaderHeight
		{
			get { return (int)this.Style.HeaderStyle.Size; }
		}

		private Rectangle CloseBox
		{
			get { return new Rectangle(this.Width - this.HeaderHeight, 3, this.HeaderHeight - 6, this.HeaderHeight - 6); }
		}

		private Rectangle MinimizeBox
		{
			get { return new Rectangle(this.Width - 2 * this.HeaderHeight + 3, 3, this.HeaderHeight - 6, this.HeaderHeight - 6); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int footer = this.FooterVisible ? (int)this.Style.FooterStyle.Size : 0;
			Rectangle container = new Rectangle(0, this.HeaderHeight, this.Width, this.Height - this.HeaderHeight - footer);
			using (SolidBrush back = new SolidBrush(this.Style.ContainerStyle.BackColor))
				g.FillRectangle(back, container);
			Image image = this.ContainerImage == null ? null : this.ContainerImage.Image;
			if (image != null)
				g.DrawImage(image, new Rectangle(Align(image.Size, container, this.ContainerImage.Alignment), image.Size));
			this.PaintBand(g, new Rectangle(0, 0, this.Width, this.HeaderHeight), this.Style.HeaderStyle, this.HeaderText);
			if (footer > 0)
				this.PaintBand(g, new Rectangle(0, this.Height - footer, this.Width, footer), this.Style.FooterStyle, this.FooterText);
			using (Pen pen = new Pen(this.Style.HeaderStyle.BackColor, 2))
			using (SolidBrush box = new SolidBrush(this.Style.HeaderStyle.ButtonColor))
			{
				Rectangle r = this.CloseBox;
				if (this.CloseButton)
				{
					g.FillRectangle(box, r);
					g.DrawLine(pen, r.Left + 4, r.Top + 4, r.Right - 4, r.Bottom - 4);
					g.DrawLine(pen, r.Left + 4, r.Bottom - 4, r.Right - 4, r.Top + 4);
				}
				r = this.MinimizeBox;
				if (this.MinimizeButton)
				{
					g.FillRectangle(box, r);
					g.DrawLine(pen, r.Left + 4, r.Bottom - 4, r.Right - 4, r.Bottom - 4);
				}
			}
			using (Pen border = new Pen(this.Style.ContainerStyle.BorderColor))
				g.DrawRectangle(border, 0, 0, this.Width - 1, this.Height - 1);
			base.OnPaint(e);
		}

		private void PaintBand(Graphics g, Rectangle band, PanelHeaderStyle style, string text)
		{
			Brush fill;
			if (style.FillStyle == FillStyle.Diagonal)
				fill = new LinearGradientBrush(band, style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
			else
				fill = new SolidBrush(style.BackColor);
			g.FillRectangle(fill, band);
			fill.Dispose();
			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			using (SolidBrush fore = new SolidBrush(style.ForeColor))
				g.DrawString(text, style.Font, fore, new RectangleF(6, band.Y, band.Width - 6, band.Height), format);
		}

		private static Point Align(Size size, Rectangle area, ContentAlignment alignment)
		{
			int a = (int)alignment;
			int x = area.X;
			int y = area.Y;
			if ((a & 0x444) != 0)
				x = area.Right - size.Width;
			else if ((a & 0x222) != 0)
				x = area.X + (area.Width - size.Width) / 2;
			if ((a & 0x700) != 0)
				y = area.Bottom - size.Height;
			else if ((a & 0x070) != 0)
				y = area.Y + (area.Height - size.Height) / 2;
			return new Point(x, y);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.dragging = e.Button == MouseButtons.Left && !this.CloseBox.Contains(e.Location) && !this.MinimizeBox.Contains(e.Location);
			Form form = this.FindForm();
			this.dragOffset = new Point(Control.MousePosition.X - form.Left, Control.MousePosition.Y - form.Top);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// From the pointer's place on the screen: under X a move is done later, and the event's place
			// in the panel may still be from before it.
			if (this.dragging)
				this.FindForm().Location = new Point(Control.MousePosition.X - this.dragOffset.X, Control.MousePosition.Y - this.dragOffset.Y);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			this.dragging = false;
			if (e.Button != MouseButtons.Left)
				return;
			if (this.CloseButton && this.CloseBox.Contains(e.Location))
				this.FindForm().Close();
			else if (this.MinimizeButton && this.MinimizeBox.Contains(e.Location))
				this.FindForm().WindowState = FormWindowState.Minimized;
		}
	}
}
