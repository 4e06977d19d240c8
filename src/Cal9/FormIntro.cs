/*
 * Shows a borderless, screen-centered introduction window whose only content is a top-docked
 * styled panel with a close button, holding three labels of fixed text. The constructor builds
 * everything through InitializeComponent. That method creates the controls, suspends layout while
 * it sets fonts, colors, header and footer images and styles, then resumes layout. The window icon
 * comes from the form's resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using calculation;
using PureComponents.NicePanel;

namespace Cal9
{
    public class FormIntro : System.Windows.Forms.Form
    {
        internal PureComponents.NicePanel.NicePanel nicePanel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.Container components = null;

        public FormIntro()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if (components != null)
                components.Dispose();
            base.Dispose( disposing );
        }



        #region Windows Form Designer generated code
        /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormIntro));
      this.nicePanel1 = new PureComponents.NicePanel.NicePanel();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.lblTitle = new System.Windows.Forms.Label();
      this.nicePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // nicePanel1
      // 
      this.nicePanel1.BackColor = System.Drawing.Color.Gainsboro;
      this.nicePanel1.CloseButton = true;
      this.nicePanel1.CollapseButton = false;
	  
	  ContainerImage img = new ContainerImage();
	  img.Alignment = System.Drawing.ContentAlignment.BottomRight;
	  img.ClipArt = ((PureComponents.NicePanel.ImageClipArt) (34));
	  img.Image = null;
	  img.Size = ContainerImageSize.Small;
	  img.Transparency = 50;
	  this.nicePanel1.ContainerImage = img;

      this.nicePanel1.ContextMenuButton = false;
      this.nicePanel1.Controls.Add(this.label2);
      this.nicePanel1.Controls.Add(this.label1);
      this.nicePanel1.Controls.Add(this.lblTitle);
      this.nicePanel1.Dock = System.Windows.Forms.DockStyle.Top;

	  HeaderImage footimg = new HeaderImage();
	  footimg.ClipArt = ImageClipArt.None;
	  footimg.Image = null;
      this.nicePanel1.FooterImage = footimg;
      this.nicePanel1.FooterText = "zalraLia Co.,Ltd. ";
      this.nicePanel1.ForeColor = System.Drawing.Color.Black;

	  HeaderImage headerimg = new HeaderImage();
	  headerimg.ClipArt = ((PureComponents.NicePanel.ImageClipArt) (17));
	  headerimg.Image = null;
      this.nicePanel1.HeaderImage = headerimg;

      this.nicePanel1.HeaderText = "Introduction to 9CalFree";
      this.nicePanel1.IsExpanded = true;
      this.nicePanel1.Location = new System.Drawing.Point(0, 0);
      this.nicePanel1.Name = "nicePanel1";
      this.nicePanel1.OriginalFooterVisible = true;
      this.nicePanel1.OriginalHeight = 362;
      this.nicePanel1.ShowChildFocus = false;
      this.nicePanel1.Size = new System.Drawing.Size(356, 228);

      ContainerStyle containerStyle = new ContainerStyle();
      PanelHeaderStyle footerStyle = new PanelHeaderStyle();
      PanelHeaderStyle headerStyle = new PanelHeaderStyle();
      PanelStyle style = new PureComponents.NicePanel.PanelStyle();

      containerStyle.BackColor = System.Drawing.Color.Gainsboro;
      containerStyle.BaseColor = System.Drawing.Color.Gainsboro;
      containerStyle.BorderColor = System.Drawing.Color.Gray;
      containerStyle.BorderStyle = PureComponents.NicePanel.BorderStyle.ThreeD;
      containerStyle.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
      containerStyle.FadeColor = System.Drawing.Color.Gainsboro;
      containerStyle.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
      containerStyle.FlashItemBackColor = System.Drawing.Color.Red;
      containerStyle.FocusItemBackColor = System.Drawing.Color.FromArgb(255, 255, 128);
      containerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (222)));
      containerStyle.ForeColor = System.Drawing.Color.Black;
      containerStyle.Shape = PureComponents.NicePanel.Shape.Rectangle;
      style.ContainerStyle = containerStyle;

      footerStyle.BackColor = System.Drawing.Color.Gray;
      footerStyle.ButtonColor = System.Drawing.Color.FromArgb(172, 191, 227);
      footerStyle.FadeColor = System.Drawing.Color.LightGray;
      footerStyle.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
      footerStyle.FlashBackColor = System.Drawing.Color.FromArgb(243, 122, 1);
      footerStyle.FlashFadeColor = System.Drawing.Color.FromArgb(255, 215, 159);
      footerStyle.FlashForeColor = System.Drawing.Color.White;
      footerStyle.ForeColor = System.Drawing.Color.Gainsboro;

      footerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      footerStyle.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
      style.FooterStyle = footerStyle;


      headerStyle.BackColor = System.Drawing.Color.Silver;
      headerStyle.ButtonColor = System.Drawing.Color.Gainsboro;
	  
      headerStyle.FadeColor = System.Drawing.Color.FromArgb(51, 51, 51);
      headerStyle.FillStyle = PureComponents.NicePanel.FillStyle.Diagonal;
      headerStyle.FlashBackColor = System.Drawing.Color.FromArgb(243, 122, 1);
      headerStyle.FlashFadeColor = System.Drawing.Color.FromArgb(255, 215, 159);
      headerStyle.FlashForeColor = System.Drawing.Color.White;
	  headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold);
      headerStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
      headerStyle.Size = PureComponents.NicePanel.PanelHeaderSize.Normal;
      style.HeaderStyle = headerStyle;
      this.nicePanel1.Style = style;
      this.nicePanel1.TabIndex = 13;
      this.nicePanel1.Text = "nicePanel1";
      this.nicePanel1.Click += new System.EventHandler(this.nicePanel1_Click);
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.label2.Location = new System.Drawing.Point(16, 136);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(288, 64);
      this.label2.TabIndex = 9;
	  
      this.label2.Text = "Also, the commercial version with more features is available. You can try it for 30 days at the same web site. Enjoy!";
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.label1.Location = new System.Drawing.Point(16, 80);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(328, 56);
      this.label1.TabIndex = 8;
      this.label1.Text = "This software is freeware version. Kindly inform us what you think about this on our web site http://www.product-site.example";
      this.label1.Click += new System.EventHandler(this.label1_Click);
      // 
      // lblTitle
      // 
      this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
	  this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblTitle.Location = new System.Drawing.Point(20, 36);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(324, 28);
      this.lblTitle.TabIndex = 7;
      this.lblTitle.Text = "Welcome beloved user,";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
      // 
      // FormIntro
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(356, 228);
      this.Controls.Add(this.nicePanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "FormIntro";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FormAbout";
      this.nicePanel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    
    private void button1_Click(object sender, System.EventArgs e)
    {
    }

		/// <summary>
		/// The panel, the title label and the first label have their clicks wired here in
		/// InitializeComponent; all three handlers are empty, so clicking them does nothing.
		/// </summary>
		private void nicePanel1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void lblTitle_Click(object sender, System.EventArgs e)
		{
		
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		
		}

	}
}
