/*
 * Runs a small skinned calculator window in which picture boxes act as keys; most key clicks and
 * the matching keyboard keys hand a key name to the shared main.cal engine and then show one of
 * its registers. Display updates go through disp_numbers, which stores the text in main.cal.Disp,
 * sets main.cal.redraw_disp_panel and invalidates display_panel. display_paint then rebuilds a
 * 12-slot readout from image files under digit/ in an off-screen bitmap and clears that flag.
 * MouseDown and MouseUp handlers swap each key's picture between two in-memory image streams, and
 * the three rounding keys work as a group in which choosing one resets the other two. Context
 * menus opened from the small header icons offer help, about, exit and two toggles whose only
 * shown effect is their menu icon.
 */
#region NameSpace

using System;
using System.Drawing;

using System.Windows.Forms;
using System.ComponentModel;


using System.Resources;
using System.IO;

#endregion

namespace Cal9
{
	/// <summary>
	/// Zusammenfassung für FormMainSmall.
	/// </summary>
	public class FormMainSmall : System.Windows.Forms.Form
	{
		#region Form's Controls

		internal PureComponents.NicePanel.NicePanel NicePanelLaunchbar;
		internal PureComponents.NicePanel.NicePanel display_m;
		private System.ComponentModel.IContainer components;
		public PictureBox Bequal;
		public PictureBox Bplus;
		public PictureBox Bminus;
		public PictureBox Bdiv1x;
		public PictureBox Bpoint;
		public PictureBox B3;
		public PictureBox B6;
		public PictureBox B9;
		public PictureBox Bmultiply;
		public PictureBox Bpower2;
		public PictureBox B0;
		public PictureBox B2;
		public PictureBox B5;
		public PictureBox B8;
		public PictureBox Bdivide;
		public PictureBox Binvert;
		public PictureBox B00;
		public PictureBox B1;
		public PictureBox B4;
		public PictureBox B7;
		public PictureBox Bpercent;
		public PictureBox Bsqrt;
		public PictureBox Bce;
		public PictureBox Bc;
		public PictureBox Bmminus;
		public PictureBox Bmplus;
		public PictureBox Bmr;
		public PictureBox Bmc;
		public PictureBox Bdn;
		public PictureBox B54;
		public PictureBox Bup;
		public PictureBox Bbacksp;
		/// <summary>
		/// Scratch image shared by every drawing helper. Each helper loads a file into it, draws it
		/// and disposes it before returning, so no code may expect it to hold a usable image
		/// afterwards.
		/// </summary>
		private Image theimage;
		/// <summary>
		/// Each key has a pair of streams: the _p stream is decoded into the key's picture on
		/// MouseDown and the _n stream on MouseUp; the rounding handlers also reload the _n
		/// pictures of the other rounding keys. Both streams must hold image data before the key is
		/// first pressed.
		/// </summary>
		public MemoryStream B0_n;
		public MemoryStream B0_p;
		public MemoryStream B00_n;
		public MemoryStream B00_p;
		public MemoryStream B1_n;
		public MemoryStream B1_p;
		public MemoryStream B2_n;
		public MemoryStream B2_p;
		public MemoryStream B3_n;
		public MemoryStream B3_p;
		public MemoryStream B4_n;
		public MemoryStream B4_p;
		public MemoryStream B5_n;
		public MemoryStream B5_p;
		public MemoryStream B6_n;
		public MemoryStream B6_p;
		public MemoryStream B7_n;
		public MemoryStream B7_p;
		public MemoryStream B8_n;
		public MemoryStream B8_p;
		public MemoryStream B9_n;
		public MemoryStream B9_p;
		public MemoryStream Bpercent_n;
		public MemoryStream Bpercent_p;
		public MemoryStream Bmc_n;
		public MemoryStream Bmc_p;
		public MemoryStream Bmr_n;
		public MemoryStream Bmr_p;
		public MemoryStream Bmplus_n;
		public MemoryStream Bmplus_p;
		public MemoryStream Bmminus_n;
		public MemoryStream Bmminus_p;
		public MemoryStream Bc_n;
		public MemoryStream Bc_p;
		public MemoryStream Bce_n;
		public MemoryStream Bce_p;
		public MemoryStream Bplus_n;
		public MemoryStream Bplus_p;
		public MemoryStream Bminus_n;
		public MemoryStream Bminus_p;
		public MemoryStream Bmultiply_n;
		public MemoryStream Bmultiply_p;
		public MemoryStream Bdivide_n;
		public MemoryStream Bdivide_p;
		public MemoryStream Bequal_n;
		public MemoryStream Bequal_p;
		public MemoryStream Bpoint_n;
		public MemoryStream Bpoint_p;
		public MemoryStream Bsqrt_n;
		public MemoryStream Bsqrt_p;
		public MemoryStream Binvert_n;
		public MemoryStream Binvert_p;
		public MemoryStream Bpower2_n;
		public MemoryStream Bpower2_p;
		public MemoryStream Bdiv1x_n;
		public MemoryStream Bdiv1x_p;
		public MemoryStream Bbacksp_n;
		public MemoryStream Bbacksp_p;
		public MemoryStream Bup_n;
		public MemoryStream Bup_p;
		public MemoryStream B54_n;
		public MemoryStream B54_p;
		public MemoryStream Bdn_n;
		public MemoryStream Bdn_p;
		/// <summary>
		/// Pictures for Badd2, which has no pressed pair. Badd2_MouseDown loads one of these six
		/// according to where on the key the click landed, so the key shows the chosen decimal
		/// setting.
		/// </summary>
		public MemoryStream Baddf_n;
		public MemoryStream Badd4_n;
		public MemoryStream Badd2_n;
		public MemoryStream Badd1_n;
		public MemoryStream Badd0_n;
		public MemoryStream Badda_n;
		public PictureBox Badd2;
		public MemoryStream bg_skin;
		private PictureBox menu_file;
		private PictureBox menu_style;
		private ContextMenu contextStyleMnu;
		private MenuItem mnuSkin;
		private MenuItem mnuSkinStandard;
		private MenuItem mnuSkinLoad;
		private MenuItem mnuMode;
		private MenuItem mnuModeStandard;
		private MenuItem mnuModeCompact;
		private MenuItem mnuModeEazy;
		private MenuItem mnuSize;
		private MenuItem mnuSizeS;
		private MenuItem mnuSizeM;
		private MenuItem mnuSizeL;
		private MenuItem mnuSound;
		private MenuItem mnuSleep;
		private ContextMenu contextFileMnu;
		private MenuItem mnuRegister;
		private MenuItem mnuPaperTape;
		private MenuItem mnuPaperPrint;
		private MenuItem mnuPaperSave;
		private MenuItem mnuPaperClear;
		private MenuItem mnuPaperShow;
		private MenuItem mnuPaperPosition;
		private MenuItem mnuPositTop;
		private MenuItem mnuPositBottom;
		private MenuItem mnuPositRight;
		private MenuItem mnuButtonLay;
		private MenuItem mnuHelp;
		private MenuItem mnuAbout;
		private MenuItem mnuExit;
		private System.Windows.Forms.ImageList imageList1;
		private ControlVault.MenuSuite.MenuEx menuEx1;
		private ControlVault.MenuSuite.VisualStudioMenuPainter VisualStudioMenuPainter1;
		/// <summary>
		/// Digit-slot geometry for the readout, filled by set_disp_pos and read by every drawing
		/// helper. Slot k starts at stX + k*(stWidth+stBreak), e.g. slot 11 starts at 21 + 11*17 =
		/// 208 pixels.
		/// </summary>
		private disp_pos_st disp_pos = new disp_pos_st();
		private System.Windows.Forms.Panel display_panel;
		private System.Windows.Forms.Label quote_l1;
		private System.Windows.Forms.Label quote_l2;
		/// <summary>
		/// The two quote arrays are paired by index: entry y of quote_arr1 is the first line and
		/// entry y of quote_arr2 the second, so both arrays must keep the same length and order.
		/// </summary>
		private string[] quote_arr1 = new string[]{"You can achieve anything you want -",
												  "You can do great things if you are not too busy",
												  "Actions speak",
												  "Anger is one letter",
												  "The greatest achievements"};
		private string[] quote_arr2 = new string[]{"if you help enough people get what they want.",
												  "doing little things.",
												  "louder than words.",
												  "short of danger.",
												  "come from the biggest challenges."};
		/// <summary>
		/// Counts completed renderings of the readout; display_paint increments it, and so does
		/// OnPaint when it redraws.
		/// </summary>
		public int paint_count = 0;
	    private System.Windows.Forms.RichTextBox paper_tape;
		/// <summary>
		/// Text colours that Papertape applies to a newly appended line, chosen by its type
		/// argument: normal, minus or result.
		/// </summary>
		private System.Drawing.Color ppt_color_normal = System.Drawing.Color.Blue;
		private System.Drawing.Color ppt_color_minus = System.Drawing.Color.Red;
		private System.Drawing.Color ppt_color_result = System.Drawing.Color.Green;
		#endregion

		#region Konstruktor

		/// <summary>
		/// InitializeComponent must run first, because set_disp_pos writes to the quote labels it
		/// creates and paper_tape is filled right after it.
		/// </summary>
		public FormMainSmall()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

            // Fixes the readout geometry before any paint can happen and picks a random quote pair
            // for the two labels.
            set_disp_pos();

            paper_tape.AppendText("Paper Tape is not available"+Environment.NewLine+"for this freeware version");

			#region Event

			// Hooks each key's MouseDown and MouseUp so its picture changes while held; the Click
			// handlers wired in InitializeComponent do the calculating.
			B0.MouseDown += new MouseEventHandler(B0_MouseDown);
			B0.MouseUp += new MouseEventHandler(B0_MouseUp);
			B00.MouseDown += new MouseEventHandler(B00_MouseDown);
			B00.MouseUp += new MouseEventHandler(B00_MouseUp);
			B1.MouseDown += new MouseEventHandler(B1_MouseDown);
			B1.MouseUp += new MouseEventHandler(B1_MouseUp);
			B2.MouseDown += new MouseEventHandler(B2_MouseDown);
			B2.MouseUp += new MouseEventHandler(B2_MouseUp);
			B3.MouseDown += new MouseEventHandler(B3_MouseDown);
			B3.MouseUp += new MouseEventHandler(B3_MouseUp);
			B4.MouseDown += new MouseEventHandler(B4_MouseDown);
			B4.MouseUp += new MouseEventHandler(B4_MouseUp);
			B5.MouseDown += new MouseEventHandler(B5_MouseDown);
			B5.MouseUp += new MouseEventHandler(B5_MouseUp);
			B6.MouseDown += new MouseEventHandler(B6_MouseDown);
			B6.MouseUp += new MouseEventHandler(B6_MouseUp);
			B7.MouseDown += new MouseEventHandler(B7_MouseDown);
			B7.MouseUp += new MouseEventHandler(B7_MouseUp);
			B8.MouseDown += new MouseEventHandler(B8_MouseDown);
			B8.MouseUp += new MouseEventHandler(B8_MouseUp);
			B9.MouseDown += new MouseEventHandler(B9_MouseDown);
			B9.MouseUp += new MouseEventHandler(B9_MouseUp);
			Bpercent.MouseDown += new MouseEventHandler(Bpercent_MouseDown);
			Bpercent.MouseUp += new MouseEventHandler(Bpercent_MouseUp);
			Bmc.MouseDown += new MouseEventHandler(Bmc_MouseDown);
			Bmc.MouseUp += new MouseEventHandler(Bmc_MouseUp);
			Bmr.MouseDown += new MouseEventHandler(Bmr_MouseDown);
			Bmr.MouseUp += new MouseEventHandler(Bmr_MouseUp);
			Bmplus.MouseDown += new MouseEventHandler(Bmplus_MouseDown);
			Bmplus.MouseUp += new MouseEventHandler(Bmplus_MouseUp);
			Bmminus.MouseDown += new MouseEventHandler(Bmminus_MouseDown);
			Bmminus.MouseUp += new MouseEventHandler(Bmminus_MouseUp);
			Bc.MouseDown += new MouseEventHandler(Bc_MouseDown);
			Bc.MouseUp += new MouseEventHandler(Bc_MouseUp);
			Bce.MouseDown += new MouseEventHandler(Bce_MouseDown);
			Bce.MouseUp += new MouseEventHandler(Bce_MouseUp);
			Bplus.MouseDown += new MouseEventHandler(Bplus_MouseDown);
			Bplus.MouseUp += new MouseEventHandler(Bplus_MouseUp);
			Bminus.MouseDown += new MouseEventHandler(Bminus_MouseDown);
			Bminus.MouseUp += new MouseEventHandler(Bminus_MouseUp);
			Bmultiply.MouseDown += new MouseEventHandler(Bmultiply_MouseDown);
			Bmultiply.MouseUp += new MouseEventHandler(Bmultiply_MouseUp);
			Bdivide.MouseDown += new MouseEventHandler(Bdivide_MouseDown);
			Bdivide.MouseUp += new MouseEventHandler(Bdivide_MouseUp);
			Bequal.MouseDown += new MouseEventHandler(Bequal_MouseDown);
			Bequal.MouseUp += new MouseEventHandler(Bequal_MouseUp);
			Bpoint.MouseDown += new MouseEventHandler(Bpoint_MouseDown);
			Bpoint.MouseUp += new MouseEventHandler(Bpoint_MouseUp);
			Bsqrt.MouseDown += new MouseEventHandler(Bsqrt_MouseDown);
			Bsqrt.MouseUp += new MouseEventHandler(Bsqrt_MouseUp);
			Binvert.MouseDown += new MouseEventHandler(Binvert_MouseDown);
			Binvert.MouseUp += new MouseEventHandler(Binvert_MouseUp);
			Bpower2.MouseDown += new MouseEventHandler(Bpower2_MouseDown);
			Bpower2.MouseUp += new MouseEventHandler(Bpower2_MouseUp);
			Bdiv1x.MouseDown += new MouseEventHandler(Bdiv1x_MouseDown);
			Bdiv1x.MouseUp += new MouseEventHandler(Bdiv1x_MouseUp);
			Bbacksp.MouseDown += new MouseEventHandler(Bbacksp_MouseDown);
			Bbacksp.MouseUp += new MouseEventHandler(Bbacksp_MouseUp);
			Bup.MouseDown += new MouseEventHandler(Bup_MouseDown);
			Bup.MouseUp += new MouseEventHandler(Bup_MouseUp);
			B54.MouseDown += new MouseEventHandler(B54_MouseDown);
			B54.MouseUp += new MouseEventHandler(B54_MouseUp);
			Bdn.MouseDown += new MouseEventHandler(Bdn_MouseDown);
			Bdn.MouseUp += new MouseEventHandler(Bdn_MouseUp);
			// Badd2 has no Click handler, so its decimal setting is chosen only from the press
			// position in Badd2_MouseDown.
			Badd2.MouseDown += new MouseEventHandler(Badd2_MouseDown);
			Badd2.MouseUp += new MouseEventHandler(Badd2_MouseUp);

			#endregion
		}
		
		private void FillEventsinForm()
		{ 		
		}
		#endregion

		#region Aufräumarbeiten

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on explicit disposal, not from the finalizer
			// path; base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung - der Inhalt der Methode 
		/// darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			PureComponents.NicePanel.ContainerImage containerImage4 = new PureComponents.NicePanel.ContainerImage();
			PureComponents.NicePanel.HeaderImage headerImage3 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.HeaderImage headerImage4 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.PanelStyle panelStyle2 = new PureComponents.NicePanel.PanelStyle();
			PureComponents.NicePanel.ContainerStyle containerStyle2 = new PureComponents.NicePanel.ContainerStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle3 = new PureComponents.NicePanel.PanelHeaderStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle4 = new PureComponents.NicePanel.PanelHeaderStyle();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMainSmall));
			PureComponents.NicePanel.ContainerImage containerImage2 = new PureComponents.NicePanel.ContainerImage();
			PureComponents.NicePanel.HeaderImage headerImage1 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.HeaderImage headerImage2 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
			PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle2 = new PureComponents.NicePanel.PanelHeaderStyle();
			this.display_m = new PureComponents.NicePanel.NicePanel();
			this.display_panel = new System.Windows.Forms.Panel();
			this.menu_style = new System.Windows.Forms.PictureBox();
			this.menu_file = new System.Windows.Forms.PictureBox();
			this.Bequal = new System.Windows.Forms.PictureBox();
			this.Bplus = new System.Windows.Forms.PictureBox();
			this.Bminus = new System.Windows.Forms.PictureBox();
			this.Bdiv1x = new System.Windows.Forms.PictureBox();
			this.Bpoint = new System.Windows.Forms.PictureBox();
			this.B3 = new System.Windows.Forms.PictureBox();
			this.B6 = new System.Windows.Forms.PictureBox();
			this.B9 = new System.Windows.Forms.PictureBox();
			this.Bmultiply = new System.Windows.Forms.PictureBox();
			this.Bpower2 = new System.Windows.Forms.PictureBox();
			this.B0 = new System.Windows.Forms.PictureBox();
			this.B2 = new System.Windows.Forms.PictureBox();
			this.B5 = new System.Windows.Forms.PictureBox();
			this.B8 = new System.Windows.Forms.PictureBox();
			this.Bdivide = new System.Windows.Forms.PictureBox();
			this.Binvert = new System.Windows.Forms.PictureBox();
			this.B00 = new System.Windows.Forms.PictureBox();
			this.B1 = new System.Windows.Forms.PictureBox();
			this.B4 = new System.Windows.Forms.PictureBox();
			this.B7 = new System.Windows.Forms.PictureBox();
			this.Bpercent = new System.Windows.Forms.PictureBox();
			this.Bsqrt = new System.Windows.Forms.PictureBox();
			this.Bce = new System.Windows.Forms.PictureBox();
			this.Bc = new System.Windows.Forms.PictureBox();
			this.Bmminus = new System.Windows.Forms.PictureBox();
			this.Bmplus = new System.Windows.Forms.PictureBox();
			this.Bmr = new System.Windows.Forms.PictureBox();
			this.Bmc = new System.Windows.Forms.PictureBox();
			this.Badd2 = new System.Windows.Forms.PictureBox();
			this.Bdn = new System.Windows.Forms.PictureBox();
			this.B54 = new System.Windows.Forms.PictureBox();
			this.Bup = new System.Windows.Forms.PictureBox();
			this.Bbacksp = new System.Windows.Forms.PictureBox();
			this.quote_l1 = new System.Windows.Forms.Label();
			this.quote_l2 = new System.Windows.Forms.Label();
			this.NicePanelLaunchbar = new PureComponents.NicePanel.NicePanel();
			this.paper_tape = new System.Windows.Forms.RichTextBox();
			this.contextStyleMnu = new System.Windows.Forms.ContextMenu();
			this.mnuSkin = new System.Windows.Forms.MenuItem();
			this.mnuSkinStandard = new System.Windows.Forms.MenuItem();
			this.mnuSkinLoad = new System.Windows.Forms.MenuItem();
			this.mnuMode = new System.Windows.Forms.MenuItem();
			this.mnuModeStandard = new System.Windows.Forms.MenuItem();
			this.mnuModeCompact = new System.Windows.Forms.MenuItem();
			this.mnuModeEazy = new System.Windows.Forms.MenuItem();
			this.mnuSize = new System.Windows.Forms.MenuItem();
			this.mnuSizeS = new System.Windows.Forms.MenuItem();
			this.mnuSizeM = new System.Windows.Forms.MenuItem();
			this.mnuSizeL = new System.Windows.Forms.MenuItem();
			this.mnuSound = new System.Windows.Forms.MenuItem();
			this.mnuSleep = new System.Windows.Forms.MenuItem();
			this.contextFileMnu = new System.Windows.Forms.ContextMenu();
			this.mnuRegister = new System.Windows.Forms.MenuItem();
			this.mnuPaperTape = new System.Windows.Forms.MenuItem();
			this.mnuPaperPrint = new System.Windows.Forms.MenuItem();
			this.mnuPaperSave = new System.Windows.Forms.MenuItem();
			this.mnuPaperClear = new System.Windows.Forms.MenuItem();
			this.mnuPaperShow = new System.Windows.Forms.MenuItem();
			this.mnuPaperPosition = new System.Windows.Forms.MenuItem();
			this.mnuPositTop = new System.Windows.Forms.MenuItem();
			this.mnuPositBottom = new System.Windows.Forms.MenuItem();
			this.mnuPositRight = new System.Windows.Forms.MenuItem();
			this.mnuButtonLay = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.menuEx1 = new ControlVault.MenuSuite.MenuEx(this.components);
			this.VisualStudioMenuPainter1 = new ControlVault.MenuSuite.VisualStudioMenuPainter(this.components);
			this.display_m.SuspendLayout();
			this.NicePanelLaunchbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// display_m
			// 
			this.display_m.BackColor = System.Drawing.Color.Transparent;
			this.display_m.CloseButton = true;
			this.display_m.CollapseButton = false;
			containerImage4.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			containerImage4.ClipArt = PureComponents.NicePanel.ImageClipArt.Default;
			containerImage4.Image = null;
			containerImage4.Size = PureComponents.NicePanel.ContainerImageSize.Normal;
			containerImage4.Transparency = 0;
			this.display_m.ContainerImage = containerImage4;
			this.display_m.ContextMenuButton = false;
			this.display_m.Controls.Add(this.display_panel);
			this.display_m.Controls.Add(this.menu_style);
			this.display_m.Controls.Add(this.menu_file);
			this.display_m.Controls.Add(this.Bequal);
			this.display_m.Controls.Add(this.Bplus);
			this.display_m.Controls.Add(this.Bminus);
			this.display_m.Controls.Add(this.Bdiv1x);
			this.display_m.Controls.Add(this.Bpoint);
			this.display_m.Controls.Add(this.B3);
			this.display_m.Controls.Add(this.B6);
			this.display_m.Controls.Add(this.B9);
			this.display_m.Controls.Add(this.Bmultiply);
			this.display_m.Controls.Add(this.Bpower2);
			this.display_m.Controls.Add(this.B0);
			this.display_m.Controls.Add(this.B2);
			this.display_m.Controls.Add(this.B5);
			this.display_m.Controls.Add(this.B8);
			this.display_m.Controls.Add(this.Bdivide);
			this.display_m.Controls.Add(this.Binvert);
			this.display_m.Controls.Add(this.B00);
			this.display_m.Controls.Add(this.B1);
			this.display_m.Controls.Add(this.B4);
			this.display_m.Controls.Add(this.B7);
			this.display_m.Controls.Add(this.Bpercent);
			this.display_m.Controls.Add(this.Bsqrt);
			this.display_m.Controls.Add(this.Bce);
			this.display_m.Controls.Add(this.Bc);
			this.display_m.Controls.Add(this.Bmminus);
			this.display_m.Controls.Add(this.Bmplus);
			this.display_m.Controls.Add(this.Bmr);
			this.display_m.Controls.Add(this.Bmc);
			this.display_m.Controls.Add(this.Badd2);
			this.display_m.Controls.Add(this.Bdn);
			this.display_m.Controls.Add(this.B54);
			this.display_m.Controls.Add(this.Bup);
			this.display_m.Controls.Add(this.Bbacksp);
			this.display_m.Controls.Add(this.quote_l1);
			this.display_m.Controls.Add(this.quote_l2);
			headerImage3.ClipArt = PureComponents.NicePanel.ImageClipArt.Default;
			headerImage3.Image = null;
			this.display_m.FooterImage = headerImage3;
			this.display_m.FooterText = "";
			this.display_m.FooterVisible = false;
			this.display_m.ForeColor = System.Drawing.Color.Black;
			headerImage4.ClipArt = PureComponents.NicePanel.ImageClipArt.Default;
			headerImage4.Image = null;
			this.display_m.HeaderImage = headerImage4;
			this.display_m.HeaderText = "";
			this.display_m.IsExpanded = true;
			this.display_m.Location = new System.Drawing.Point(0, 0);
			this.display_m.MinimizeButton = true;
			this.display_m.MouseMoveTarget = PureComponents.NicePanel.MouseMoveTarget.Form;
			this.display_m.Name = "display_m";
			this.display_m.OriginalFooterVisible = false;
			this.display_m.OriginalHeight = 0;
			this.display_m.Size = new System.Drawing.Size(237, 350);
			containerStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(179)), ((System.Byte)(231)));
			containerStyle2.BaseColor = System.Drawing.Color.Transparent;
			containerStyle2.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(45)), ((System.Byte)(150)));
			containerStyle2.BorderStyle = PureComponents.NicePanel.BorderStyle.ThreeD;
			containerStyle2.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
			containerStyle2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(252)));
			containerStyle2.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
			containerStyle2.FlashItemBackColor = System.Drawing.Color.Red;
			containerStyle2.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			containerStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			containerStyle2.ForeColor = System.Drawing.Color.Black;
			containerStyle2.Shape = PureComponents.NicePanel.Shape.Rectangle;
			panelStyle2.ContainerStyle = containerStyle2;
			panelHeaderStyle3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(42)), ((System.Byte)(127)));
			panelHeaderStyle3.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle3.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(145)), ((System.Byte)(215)));
			panelHeaderStyle3.FillStyle = PureComponents.NicePanel.FillStyle.Diagonal;
			panelHeaderStyle3.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle3.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle3.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			panelHeaderStyle3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(198)), ((System.Byte)(237)));
			panelHeaderStyle3.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
			panelStyle2.FooterStyle = panelHeaderStyle3;
			panelHeaderStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(19)), ((System.Byte)(51)), ((System.Byte)(163)));
			panelHeaderStyle4.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle4.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(33)), ((System.Byte)(100)));
			panelHeaderStyle4.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
			panelHeaderStyle4.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle4.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle4.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(230)), ((System.Byte)(251)));
			panelHeaderStyle4.Size = PureComponents.NicePanel.PanelHeaderSize.Normal;
			panelStyle2.HeaderStyle = panelHeaderStyle4;
			this.display_m.Style = panelStyle2;
			this.display_m.TabIndex = 8;
			// 
			// display_panel
			// 
			this.display_panel.Location = new System.Drawing.Point(4, 47);
			this.display_panel.Name = "display_panel";
			this.display_panel.Size = new System.Drawing.Size(229, 49);
			this.display_panel.TabIndex = 125;
			this.display_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.display_paint);
			// 
			// menu_style
			// 
			this.menu_style.Image = ((System.Drawing.Image)(resources.GetObject("menu_style.Image")));
			this.menu_style.Location = new System.Drawing.Point(24, 8);
			this.menu_style.Name = "menu_style";
			this.menu_style.Size = new System.Drawing.Size(11, 13);
			this.menu_style.TabIndex = 124;
			this.menu_style.TabStop = false;
			this.menu_style.Visible = false;
			this.menu_style.Click += new System.EventHandler(this.menu_style_Click);
			// 
			// menu_file
			// 
			this.menu_file.Image = ((System.Drawing.Image)(resources.GetObject("menu_file.Image")));
			this.menu_file.Location = new System.Drawing.Point(8, 8);
			this.menu_file.Name = "menu_file";
			this.menu_file.Size = new System.Drawing.Size(11, 13);
			this.menu_file.TabIndex = 123;
			this.menu_file.TabStop = false;
			this.menu_file.Click += new System.EventHandler(this.menu_file_Click);
			// 
			// Bequal
			// 
			this.Bequal.Location = new System.Drawing.Point(181, 278);
			this.Bequal.Name = "Bequal";
			this.Bequal.Size = new System.Drawing.Size(35, 57);
			this.Bequal.TabIndex = 122;
			this.Bequal.TabStop = false;
			this.Bequal.Click += new System.EventHandler(this.Bequal_Click);
			// 
			// Bplus
			// 
			this.Bplus.Location = new System.Drawing.Point(181, 220);
			this.Bplus.Name = "Bplus";
			this.Bplus.Size = new System.Drawing.Size(35, 57);
			this.Bplus.TabIndex = 121;
			this.Bplus.TabStop = false;
			this.Bplus.Click += new System.EventHandler(this.Bplus_Click);
			// 
			// Bminus
			// 
			this.Bminus.Location = new System.Drawing.Point(181, 191);
			this.Bminus.Name = "Bminus";
			this.Bminus.Size = new System.Drawing.Size(35, 28);
			this.Bminus.TabIndex = 120;
			this.Bminus.TabStop = false;
			this.Bminus.Click += new System.EventHandler(this.Bminus_Click);
			// 
			// Bdiv1x
			// 
			this.Bdiv1x.Location = new System.Drawing.Point(181, 162);
			this.Bdiv1x.Name = "Bdiv1x";
			this.Bdiv1x.Size = new System.Drawing.Size(35, 28);
			this.Bdiv1x.TabIndex = 119;
			this.Bdiv1x.TabStop = false;
			this.Bdiv1x.Click += new System.EventHandler(this.Bdiv1x_Click);
			// 
			// Bpoint
			// 
			this.Bpoint.Location = new System.Drawing.Point(141, 307);
			this.Bpoint.Name = "Bpoint";
			this.Bpoint.Size = new System.Drawing.Size(35, 28);
			this.Bpoint.TabIndex = 118;
			this.Bpoint.TabStop = false;
			this.Bpoint.Click += new System.EventHandler(this.Bpoint_Click);
			// 
			// B3
			// 
			this.B3.Location = new System.Drawing.Point(141, 278);
			this.B3.Name = "B3";
			this.B3.Size = new System.Drawing.Size(35, 28);
			this.B3.TabIndex = 117;
			this.B3.TabStop = false;
			this.B3.Click += new System.EventHandler(this.B3_Click);
			// 
			// B6
			// 
			this.B6.Location = new System.Drawing.Point(141, 249);
			this.B6.Name = "B6";
			this.B6.Size = new System.Drawing.Size(35, 28);
			this.B6.TabIndex = 116;
			this.B6.TabStop = false;
			this.B6.Click += new System.EventHandler(this.B6_Click);
			// 
			// B9
			// 
			this.B9.Location = new System.Drawing.Point(141, 220);
			this.B9.Name = "B9";
			this.B9.Size = new System.Drawing.Size(35, 28);
			this.B9.TabIndex = 115;
			this.B9.TabStop = false;
			this.B9.Click += new System.EventHandler(this.B9_Click);
			// 
			// Bmultiply
			// 
			this.Bmultiply.Location = new System.Drawing.Point(141, 191);
			this.Bmultiply.Name = "Bmultiply";
			this.Bmultiply.Size = new System.Drawing.Size(35, 28);
			this.Bmultiply.TabIndex = 114;
			this.Bmultiply.TabStop = false;
			this.Bmultiply.Click += new System.EventHandler(this.Bmultiply_Click);
			// 
			// Bpower2
			// 
			this.Bpower2.Location = new System.Drawing.Point(141, 162);
			this.Bpower2.Name = "Bpower2";
			this.Bpower2.Size = new System.Drawing.Size(35, 28);
			this.Bpower2.TabIndex = 113;
			this.Bpower2.TabStop = false;
			this.Bpower2.Click += new System.EventHandler(this.Bpower2_Click);
			// 
			// B0
			// 
			this.B0.Location = new System.Drawing.Point(101, 307);
			this.B0.Name = "B0";
			this.B0.Size = new System.Drawing.Size(35, 28);
			this.B0.TabIndex = 112;
			this.B0.TabStop = false;
			this.B0.Click += new System.EventHandler(this.B0_Click);
			this.B0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B0_MouseUp);
			this.B0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B0_MouseDown);
			// 
			// B2
			// 
			this.B2.Location = new System.Drawing.Point(101, 278);
			this.B2.Name = "B2";
			this.B2.Size = new System.Drawing.Size(35, 28);
			this.B2.TabIndex = 111;
			this.B2.TabStop = false;
			this.B2.Click += new System.EventHandler(this.B2_Click);
			// 
			// B5
			// 
			this.B5.Location = new System.Drawing.Point(101, 249);
			this.B5.Name = "B5";
			this.B5.Size = new System.Drawing.Size(35, 28);
			this.B5.TabIndex = 110;
			this.B5.TabStop = false;
			this.B5.Click += new System.EventHandler(this.B5_Click);
			// 
			// B8
			// 
			this.B8.Location = new System.Drawing.Point(101, 220);
			this.B8.Name = "B8";
			this.B8.Size = new System.Drawing.Size(35, 28);
			this.B8.TabIndex = 109;
			this.B8.TabStop = false;
			this.B8.Click += new System.EventHandler(this.B8_Click);
			// 
			// Bdivide
			// 
			this.Bdivide.Location = new System.Drawing.Point(101, 191);
			this.Bdivide.Name = "Bdivide";
			this.Bdivide.Size = new System.Drawing.Size(35, 28);
			this.Bdivide.TabIndex = 108;
			this.Bdivide.TabStop = false;
			this.Bdivide.Click += new System.EventHandler(this.Bdivide_Click);
			// 
			// Binvert
			// 
			this.Binvert.Location = new System.Drawing.Point(101, 162);
			this.Binvert.Name = "Binvert";
			this.Binvert.Size = new System.Drawing.Size(35, 28);
			this.Binvert.TabIndex = 107;
			this.Binvert.TabStop = false;
			this.Binvert.Click += new System.EventHandler(this.Binvert_Click);
			// 
			// B00
			// 
			this.B00.Location = new System.Drawing.Point(61, 307);
			this.B00.Name = "B00";
			this.B00.Size = new System.Drawing.Size(35, 28);
			this.B00.TabIndex = 106;
			this.B00.TabStop = false;
			this.B00.Click += new System.EventHandler(this.B00_Click);
			// 
			// B1
			// 
			this.B1.Location = new System.Drawing.Point(61, 278);
			this.B1.Name = "B1";
			this.B1.Size = new System.Drawing.Size(35, 28);
			this.B1.TabIndex = 105;
			this.B1.TabStop = false;
			this.B1.Click += new System.EventHandler(this.B1_Click);
			// 
			// B4
			// 
			this.B4.Location = new System.Drawing.Point(61, 249);
			this.B4.Name = "B4";
			this.B4.Size = new System.Drawing.Size(35, 28);
			this.B4.TabIndex = 104;
			this.B4.TabStop = false;
			this.B4.Click += new System.EventHandler(this.B4_Click);
			// 
			// B7
			// 
			this.B7.Location = new System.Drawing.Point(61, 220);
			this.B7.Name = "B7";
			this.B7.Size = new System.Drawing.Size(35, 28);
			this.B7.TabIndex = 103;
			this.B7.TabStop = false;
			this.B7.Click += new System.EventHandler(this.B7_Click);
			// 
			// Bpercent
			// 
			this.Bpercent.Location = new System.Drawing.Point(61, 191);
			this.Bpercent.Name = "Bpercent";
			this.Bpercent.Size = new System.Drawing.Size(35, 28);
			this.Bpercent.TabIndex = 102;
			this.Bpercent.TabStop = false;
			this.Bpercent.Click += new System.EventHandler(this.Bpercent_Click);
			// 
			// Bsqrt
			// 
			this.Bsqrt.Location = new System.Drawing.Point(61, 162);
			this.Bsqrt.Name = "Bsqrt";
			this.Bsqrt.Size = new System.Drawing.Size(35, 28);
			this.Bsqrt.TabIndex = 101;
			this.Bsqrt.TabStop = false;
			this.Bsqrt.Click += new System.EventHandler(this.Bsqrt_Click);
			// 
			// Bce
			// 
			this.Bce.Location = new System.Drawing.Point(21, 307);
			this.Bce.Name = "Bce";
			this.Bce.Size = new System.Drawing.Size(35, 28);
			this.Bce.TabIndex = 100;
			this.Bce.TabStop = false;
			this.Bce.Click += new System.EventHandler(this.Bce_Click);
			// 
			// Bc
			// 
			this.Bc.Location = new System.Drawing.Point(21, 278);
			this.Bc.Name = "Bc";
			this.Bc.Size = new System.Drawing.Size(35, 28);
			this.Bc.TabIndex = 99;
			this.Bc.TabStop = false;
			this.Bc.Click += new System.EventHandler(this.Bc_Click);
			// 
			// Bmminus
			// 
			this.Bmminus.Location = new System.Drawing.Point(21, 249);
			this.Bmminus.Name = "Bmminus";
			this.Bmminus.Size = new System.Drawing.Size(35, 28);
			this.Bmminus.TabIndex = 98;
			this.Bmminus.TabStop = false;
			this.Bmminus.Click += new System.EventHandler(this.Bmminus_Click);
			// 
			// Bmplus
			// 
			this.Bmplus.Location = new System.Drawing.Point(21, 220);
			this.Bmplus.Name = "Bmplus";
			this.Bmplus.Size = new System.Drawing.Size(35, 28);
			this.Bmplus.TabIndex = 97;
			this.Bmplus.TabStop = false;
			this.Bmplus.Click += new System.EventHandler(this.Bmplus_Click);
			// 
			// Bmr
			// 
			this.Bmr.Location = new System.Drawing.Point(21, 191);
			this.Bmr.Name = "Bmr";
			this.Bmr.Size = new System.Drawing.Size(35, 28);
			this.Bmr.TabIndex = 96;
			this.Bmr.TabStop = false;
			this.Bmr.Click += new System.EventHandler(this.Bmr_Click);
			// 
			// Bmc
			// 
			this.Bmc.Location = new System.Drawing.Point(21, 162);
			this.Bmc.Name = "Bmc";
			this.Bmc.Size = new System.Drawing.Size(35, 28);
			this.Bmc.TabIndex = 95;
			this.Bmc.TabStop = false;
			this.Bmc.Click += new System.EventHandler(this.Bmc_Click);
			// 
			// Badd2
			// 
			this.Badd2.Location = new System.Drawing.Point(145, 136);
			this.Badd2.Name = "Badd2";
			this.Badd2.Size = new System.Drawing.Size(72, 21);
			this.Badd2.TabIndex = 94;
			this.Badd2.TabStop = false;
			// 
			// Bdn
			// 
			this.Bdn.Location = new System.Drawing.Point(117, 136);
			this.Bdn.Name = "Bdn";
			this.Bdn.Size = new System.Drawing.Size(21, 21);
			this.Bdn.TabIndex = 93;
			this.Bdn.TabStop = false;
			this.Bdn.Click += new System.EventHandler(this.Bdn_Click);
			// 
			// B54
			// 
			this.B54.Location = new System.Drawing.Point(92, 136);
			this.B54.Name = "B54";
			this.B54.Size = new System.Drawing.Size(21, 21);
			this.B54.TabIndex = 92;
			this.B54.TabStop = false;
			this.B54.Click += new System.EventHandler(this.B54_Click);
			// 
			// Bup
			// 
			this.Bup.Location = new System.Drawing.Point(67, 136);
			this.Bup.Name = "Bup";
			this.Bup.Size = new System.Drawing.Size(21, 21);
			this.Bup.TabIndex = 91;
			this.Bup.TabStop = false;
			this.Bup.Click += new System.EventHandler(this.Bup_Click);
			// 
			// Bbacksp
			// 
			this.Bbacksp.Location = new System.Drawing.Point(30, 136);
			this.Bbacksp.Name = "Bbacksp";
			this.Bbacksp.Size = new System.Drawing.Size(30, 21);
			this.Bbacksp.TabIndex = 90;
			this.Bbacksp.TabStop = false;
			this.Bbacksp.Click += new System.EventHandler(this.Bbacksp_Click);
			// 
			// quote_l1
			// 
			this.quote_l1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.quote_l1.ForeColor = System.Drawing.Color.White;
			this.quote_l1.Location = new System.Drawing.Point(8, 98);
			this.quote_l1.Name = "quote_l1";
			this.quote_l1.Size = new System.Drawing.Size(220, 14);
			this.quote_l1.TabIndex = 87;
			this.quote_l1.Text = "12345678912345678949875648793214";
			this.quote_l1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// quote_l2
			// 
			this.quote_l2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.quote_l2.ForeColor = System.Drawing.Color.White;
			this.quote_l2.Location = new System.Drawing.Point(8, 110);
			this.quote_l2.Name = "quote_l2";
			this.quote_l2.Size = new System.Drawing.Size(220, 14);
			this.quote_l2.TabIndex = 88;
			this.quote_l2.Text = "Reasons are for losers, results are for";
			this.quote_l2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// NicePanelLaunchbar
			// 
			this.NicePanelLaunchbar.BackColor = System.Drawing.Color.Transparent;
			containerImage2.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			containerImage2.ClipArt = PureComponents.NicePanel.ImageClipArt.Default;
			containerImage2.Image = ((System.Drawing.Image)(resources.GetObject("containerImage2.Image")));
			containerImage2.Size = PureComponents.NicePanel.ContainerImageSize.Normal;
			containerImage2.Transparency = 0;
			this.NicePanelLaunchbar.ContainerImage = containerImage2;
			this.NicePanelLaunchbar.ContextMenuButton = false;
			this.NicePanelLaunchbar.Controls.Add(this.paper_tape);
			headerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.Default;
			headerImage1.Image = null;
			this.NicePanelLaunchbar.FooterImage = headerImage1;
			this.NicePanelLaunchbar.FooterText = "";
			this.NicePanelLaunchbar.FooterVisible = false;
			this.NicePanelLaunchbar.ForeColor = System.Drawing.Color.Black;
			headerImage2.ClipArt = PureComponents.NicePanel.ImageClipArt.Default;
			headerImage2.Image = null;
			this.NicePanelLaunchbar.HeaderImage = headerImage2;
			this.NicePanelLaunchbar.HeaderText = "";
			this.NicePanelLaunchbar.IsExpanded = true;
			this.NicePanelLaunchbar.Location = new System.Drawing.Point(0, 352);
			this.NicePanelLaunchbar.Name = "NicePanelLaunchbar";
			this.NicePanelLaunchbar.OriginalFooterVisible = false;
			this.NicePanelLaunchbar.OriginalHeight = 0;
			this.NicePanelLaunchbar.Size = new System.Drawing.Size(237, 62);
			containerStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(179)), ((System.Byte)(231)));
			containerStyle1.BaseColor = System.Drawing.Color.Transparent;
			containerStyle1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(45)), ((System.Byte)(150)));
			containerStyle1.BorderStyle = PureComponents.NicePanel.BorderStyle.ThreeD;
			containerStyle1.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
			containerStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(252)));
			containerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
			containerStyle1.FlashItemBackColor = System.Drawing.Color.Red;
			containerStyle1.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			containerStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			containerStyle1.ForeColor = System.Drawing.Color.Black;
			containerStyle1.Shape = PureComponents.NicePanel.Shape.Rectangle;
			panelStyle1.ContainerStyle = containerStyle1;
			panelHeaderStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(42)), ((System.Byte)(127)));
			panelHeaderStyle1.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(145)), ((System.Byte)(215)));
			panelHeaderStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Diagonal;
			panelHeaderStyle1.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle1.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			panelHeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(198)), ((System.Byte)(237)));
			panelHeaderStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
			panelStyle1.FooterStyle = panelHeaderStyle1;
			panelHeaderStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(10)), ((System.Byte)(57)), ((System.Byte)(137)));
			panelHeaderStyle2.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(130)), ((System.Byte)(0)), ((System.Byte)(0)));
			panelHeaderStyle2.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
			panelHeaderStyle2.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle2.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle2.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle2.ForeColor = System.Drawing.Color.NavajoWhite;
			panelHeaderStyle2.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
			panelStyle1.HeaderStyle = panelHeaderStyle2;
			this.NicePanelLaunchbar.Style = panelStyle1;
			this.NicePanelLaunchbar.TabIndex = 9;
			// 
			// paper_tape
			// 
			this.paper_tape.Location = new System.Drawing.Point(10, 2);
			this.paper_tape.Name = "paper_tape";
			this.paper_tape.RightMargin = 194;
			this.paper_tape.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.paper_tape.Size = new System.Drawing.Size(208, 54);
			this.paper_tape.TabIndex = 0;
			this.paper_tape.Text = "";
			// 
			// contextStyleMnu
			// 
			this.contextStyleMnu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.mnuSkin,
																							this.mnuMode,
																							this.mnuSize,
																							this.mnuSound,
																							this.mnuSleep});
			// 
			// mnuSkin
			// 
			this.mnuSkin.Enabled = false;
			this.menuEx1.SetImageIndex(this.mnuSkin, 9);
			this.mnuSkin.Index = 0;
			this.mnuSkin.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuSkinStandard,
																					this.mnuSkinLoad});
			this.mnuSkin.OwnerDraw = true;
			this.mnuSkin.Text = "Skin";
			// 
			// mnuSkinStandard
			// 
			this.menuEx1.SetImageIndex(this.mnuSkinStandard, -1);
			this.mnuSkinStandard.Index = 0;
			this.mnuSkinStandard.OwnerDraw = true;
			this.mnuSkinStandard.Text = "Standard";
			// 
			// mnuSkinLoad
			// 
			this.menuEx1.SetImageIndex(this.mnuSkinLoad, -1);
			this.mnuSkinLoad.Index = 1;
			this.mnuSkinLoad.OwnerDraw = true;
			this.mnuSkinLoad.Text = "Load New...";
			// 
			// mnuMode
			// 
			this.mnuMode.Enabled = false;
			this.menuEx1.SetImageIndex(this.mnuMode, -1);
			this.mnuMode.Index = 1;
			this.mnuMode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuModeStandard,
																					this.mnuModeCompact,
																					this.mnuModeEazy});
			this.mnuMode.OwnerDraw = true;
			this.mnuMode.Text = "Mode";
			// 
			// mnuModeStandard
			// 
			this.menuEx1.SetImageIndex(this.mnuModeStandard, -1);
			this.mnuModeStandard.Index = 0;
			this.mnuModeStandard.OwnerDraw = true;
			this.mnuModeStandard.Text = "Standard";
			// 
			// mnuModeCompact
			// 
			this.menuEx1.SetImageIndex(this.mnuModeCompact, -1);
			this.mnuModeCompact.Index = 1;
			this.mnuModeCompact.OwnerDraw = true;
			this.mnuModeCompact.Text = "Compact";
			// 
			// mnuModeEazy
			// 
			this.menuEx1.SetImageIndex(this.mnuModeEazy, -1);
			this.mnuModeEazy.Index = 2;
			this.mnuModeEazy.OwnerDraw = true;
			this.mnuModeEazy.Text = "Eazy";
			// 
			// mnuSize
			// 
			this.mnuSize.Enabled = false;
			this.menuEx1.SetImageIndex(this.mnuSize, -1);
			this.mnuSize.Index = 2;
			this.mnuSize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuSizeS,
																					this.mnuSizeM,
																					this.mnuSizeL});
			this.mnuSize.OwnerDraw = true;
			this.mnuSize.Text = "Size/Picture";
			// 
			// mnuSizeS
			// 
			this.menuEx1.SetImageIndex(this.mnuSizeS, -1);
			this.mnuSizeS.Index = 0;
			this.mnuSizeS.OwnerDraw = true;
			this.mnuSizeS.Text = "Small";
			// 
			// mnuSizeM
			// 
			this.menuEx1.SetImageIndex(this.mnuSizeM, -1);
			this.mnuSizeM.Index = 1;
			this.mnuSizeM.OwnerDraw = true;
			this.mnuSizeM.Text = "Medium";
			// 
			// mnuSizeL
			// 
			this.menuEx1.SetImageIndex(this.mnuSizeL, -1);
			this.mnuSizeL.Index = 2;
			this.mnuSizeL.OwnerDraw = true;
			this.mnuSizeL.Text = "Large";
			// 
			// mnuSound
			// 
			this.menuEx1.SetImageIndex(this.mnuSound, 18);
			this.mnuSound.Index = 3;
			this.mnuSound.OwnerDraw = true;
			this.mnuSound.Text = "Sound";
			this.mnuSound.Click += new System.EventHandler(this.mnuSound_Click);
			// 
			// mnuSleep
			// 
			this.menuEx1.SetImageIndex(this.mnuSleep, 16);
			this.mnuSleep.Index = 4;
			this.mnuSleep.OwnerDraw = true;
			this.mnuSleep.Text = "Sleep";
			this.mnuSleep.Click += new System.EventHandler(this.mnuSleep_Click);
			// 
			// contextFileMnu
			// 
			this.contextFileMnu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.mnuRegister,
																						   this.mnuPaperTape,
																						   this.mnuButtonLay,
																						   this.mnuHelp,
																						   this.mnuAbout,
																						   this.mnuExit});
			// 
			// mnuRegister
			// 
			this.mnuRegister.Enabled = false;
			this.menuEx1.SetImageIndex(this.mnuRegister, 11);
			this.mnuRegister.Index = 0;
			this.mnuRegister.OwnerDraw = true;
			this.mnuRegister.Text = "Register...";
			// 
			// mnuPaperTape
			// 
			this.mnuPaperTape.Enabled = false;
			this.menuEx1.SetImageIndex(this.mnuPaperTape, 13);
			this.mnuPaperTape.Index = 1;
			this.mnuPaperTape.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuPaperPrint,
																						 this.mnuPaperSave,
																						 this.mnuPaperClear,
																						 this.mnuPaperShow,
																						 this.mnuPaperPosition});
			this.mnuPaperTape.OwnerDraw = true;
			this.mnuPaperTape.Text = "Paper Tape";
			// 
			// mnuPaperPrint
			// 
			this.menuEx1.SetImageIndex(this.mnuPaperPrint, 14);
			this.mnuPaperPrint.Index = 0;
			this.mnuPaperPrint.OwnerDraw = true;
			this.mnuPaperPrint.Text = "Print";
			// 
			// mnuPaperSave
			// 
			this.menuEx1.SetImageIndex(this.mnuPaperSave, 1);
			this.mnuPaperSave.Index = 1;
			this.mnuPaperSave.OwnerDraw = true;
			this.mnuPaperSave.Text = "Save...";
			// 
			// mnuPaperClear
			// 
			this.menuEx1.SetImageIndex(this.mnuPaperClear, 15);
			this.mnuPaperClear.Index = 2;
			this.mnuPaperClear.OwnerDraw = true;
			this.mnuPaperClear.Text = "Clear";
			// 
			// mnuPaperShow
			// 
			this.menuEx1.SetImageIndex(this.mnuPaperShow, -1);
			this.mnuPaperShow.Index = 3;
			this.mnuPaperShow.OwnerDraw = true;
			this.mnuPaperShow.Text = "Off/On";
			// 
			// mnuPaperPosition
			// 
			this.menuEx1.SetImageIndex(this.mnuPaperPosition, -1);
			this.mnuPaperPosition.Index = 4;
			this.mnuPaperPosition.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.mnuPositTop,
																							 this.mnuPositBottom,
																							 this.mnuPositRight});
			this.mnuPaperPosition.OwnerDraw = true;
			this.mnuPaperPosition.Text = "Position";
			// 
			// mnuPositTop
			// 
			this.menuEx1.SetImageIndex(this.mnuPositTop, -1);
			this.mnuPositTop.Index = 0;
			this.mnuPositTop.OwnerDraw = true;
			this.mnuPositTop.Text = "Top";
			// 
			// mnuPositBottom
			// 
			this.menuEx1.SetImageIndex(this.mnuPositBottom, -1);
			this.mnuPositBottom.Index = 1;
			this.mnuPositBottom.OwnerDraw = true;
			this.mnuPositBottom.Text = "Bottom";
			// 
			// mnuPositRight
			// 
			this.menuEx1.SetImageIndex(this.mnuPositRight, -1);
			this.mnuPositRight.Index = 2;
			this.mnuPositRight.OwnerDraw = true;
			this.mnuPositRight.Text = "Right";
			// 
			// mnuButtonLay
			// 
			this.mnuButtonLay.Enabled = false;
			this.menuEx1.SetImageIndex(this.mnuButtonLay, -1);
			this.mnuButtonLay.Index = 2;
			this.mnuButtonLay.OwnerDraw = true;
			this.mnuButtonLay.Text = "Button Layout";
			// 
			// mnuHelp
			// 
			this.menuEx1.SetImageIndex(this.mnuHelp, 12);
			this.mnuHelp.Index = 3;
			this.mnuHelp.OwnerDraw = true;
			this.mnuHelp.Text = "Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			// 
			// mnuAbout
			// 
			this.menuEx1.SetImageIndex(this.mnuAbout, -1);
			this.mnuAbout.Index = 4;
			this.mnuAbout.OwnerDraw = true;
			this.mnuAbout.Text = "About";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// mnuExit
			// 
			this.menuEx1.SetImageIndex(this.mnuExit, 10);
			this.mnuExit.Index = 5;
			this.mnuExit.OwnerDraw = true;
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// menuEx1
			// 
			this.menuEx1.ImageList = this.imageList1;
			// 
			// FormMainSmall
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Tan;
			this.ClientSize = new System.Drawing.Size(237, 416);
			this.Controls.Add(this.NicePanelLaunchbar);
			this.Controls.Add(this.display_m);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormMainSmall";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "9Cal";
			this.TransparencyKey = System.Drawing.Color.Tan;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onKeyDown);
			this.Load += new System.EventHandler(this.FormMainSmall_Load);
			this.display_m.ResumeLayout(false);
			this.NicePanelLaunchbar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormMainSmall_Load(object sender, System.EventArgs e)
		{
            // The menu painter is assigned at Load, after InitializeComponent has created the
            // owner-drawn menu items and given menuEx1 its image list.
            this.menuEx1.MenuPainter = this.VisualStudioMenuPainter1;
		}
        
        #region Calculator - Events (Keys to Calculate)

		/// <summary>
		/// Shared path for digit-like keys. The key string is stored in main.cal.key, and
		/// main.cal.action receives it together with the current, previous, operator, last-key and
		/// result state by reference, so it may replace any of them. The readout then shows the
		/// current entry.
		/// </summary>
		private void press (string buttonkeyed)
		{
			main.cal.key = buttonkeyed;
			main.cal.action	(main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			this.disp_numbers(main.cal.Curr.disp_val);
		}

		private void B1_Click(object sender, System.EventArgs e)
		{
			this.press("1");
		}

		private void B2_Click(object sender, System.EventArgs e)
		{
			this.press("2");
		}

		private void B3_Click(object sender, System.EventArgs e)
		{
			this.press("3");
		}

		private void B4_Click(object sender, System.EventArgs e)
		{
			this.press("4");
		}

		private void B5_Click(object sender, System.EventArgs e)
		{
			this.press("5");
		}

		private void B6_Click(object sender, System.EventArgs e)
		{
			this.press("6");
		}

		private void B7_Click(object sender, System.EventArgs e)
		{
			this.press("7");
		}

		private void B8_Click(object sender, System.EventArgs e)
		{
			this.press("8");
		}

		private void B9_Click(object sender, System.EventArgs e)
		{
			this.press("9");
		}

		private void B0_Click(object sender, System.EventArgs e)
		{
			this.press("0");
		}

		private void B00_Click(object sender, System.EventArgs e)
		{
			// "00" goes to the engine as one key string, not as two presses of "0".
			this.press("00");
		}

		/// <summary>
		/// point-button, only one decimal point per number
		/// </summary>
		private void Bpoint_Click(object sender, System.EventArgs e)
		{
			// Checks the current entry's text; if it already holds a point, the press is dropped
			// before reaching the engine. For example, with "3.1" entered, "." changes nothing.
			int p = main.cal.Curr.disp_val.IndexOf(".", 0);
			if (p != -1)
				return;
			this.press(".");
		}

		/// <summary>
		/// equal-button (=)
		/// </summary>
		private void Bequal_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "equal";
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			// The equal key shows the result register Rest rather than the current entry.
			this.disp_numbers(main.cal.Rest.disp_val);
		}

		/// <summary>
		/// C
		/// </summary>
		private void Bc_Click(object sender, System.EventArgs e)
		{
			// C resets the current, previous and result registers and the pending operator, but
			// leaves memory and the rounding and decimal settings untouched. The readout is forced
			// to "0".
			main.cal.Curr.clear();
			main.cal.Prev.clear();
			main.cal.Rest.clear();
			main.cal.oper = "none";
			this.disp_numbers("0");
		}

		/// <summary>
		/// plus-button (+)
		/// </summary>
		private void Bplus_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "plus";
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			// After action has combined the operands, Rest's text is rebuilt from its numeric
			// value.
			main.cal.Rest.setdisp_fr_real();
			// With add_2_pnt on, shift2digit rewrites the result text and setreal_fr_disp reads
			// the number back from it, so the number and the text agree before the comparison
			// below. Only plus and minus take this step.
			if (calculation.calculate.constants.add_2_pnt)
			{
				main.cal.Rest.shift2digit(ref main.cal.Rest.disp_val);
				main.cal.Rest.setreal_fr_disp();
			}
			// When the result equals the value already on screen and the screen text is not empty,
			// the screen's own text is reused, so the same value is redrawn with identical text.
			if (main.cal.Rest.real_val == main.cal.Disp.real_val && main.cal.Disp.disp_val != "")
				main.cal.Rest.disp_val = main.cal.Disp.disp_val;
			this.disp_numbers(main.cal.Rest.disp_val);
		}

		/// <summary>
		/// minus-button (-)
		/// </summary>
		private void Bminus_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "minus";
			// Same sequence as plus, including the add_2_pnt step.
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real();
			if (calculation.calculate.constants.add_2_pnt)
			{
				main.cal.Rest.shift2digit(ref main.cal.Rest.disp_val);
				main.cal.Rest.setreal_fr_disp();
			}
			if (main.cal.Rest.real_val == main.cal.Disp.real_val && main.cal.Disp.disp_val != "")
				main.cal.Rest.disp_val = main.cal.Disp.disp_val;
			this.disp_numbers(main.cal.Rest.disp_val);
		}

		/// <summary>
		/// multiply-button (x)
		/// </summary>
		private void Bmultiply_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "multiply";
			// Unlike plus and minus, no add_2_pnt adjustment is applied here.
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real();
			if (main.cal.Rest.real_val == main.cal.Disp.real_val && main.cal.Disp.disp_val != "")
				main.cal.Rest.disp_val = main.cal.Disp.disp_val;
			this.disp_numbers(main.cal.Rest.disp_val);
		}

		/// <summary>
		/// divide-button (/)
		/// </summary>
		private void Bdivide_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "divide";
			// Same sequence as multiply.
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real();
			if (main.cal.Rest.real_val == main.cal.Disp.real_val && main.cal.Disp.disp_val != "")
				main.cal.Rest.disp_val = main.cal.Disp.disp_val;
			this.disp_numbers(main.cal.Rest.disp_val);
		}

		/// <summary>
		/// percent-button (%)
		/// </summary>
		private void Bpercent_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "percent";
			// Percent rebuilds Rest's text from its number but skips the comparison with the
			// screen text, so the freshly built text is always what is shown.
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real();
			this.disp_numbers(main.cal.Rest.disp_val);
		}

		/// <summary>
		/// div1x-button (1/x)
		/// </summary>
		private void Bdiv1x_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "div1x";
			// The unary keys (1/x, x², +/-, sqrt, backspace) go through action like the rest but
			// show Curr afterwards, not Rest.
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			this.disp_numbers(main.cal.Curr.disp_val);
		}

		/// <summary>
		/// power2-button (x^2)
		/// </summary>
		private void Bpower2_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "power2";
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			this.disp_numbers(main.cal.Curr.disp_val);
		}		

		/// <summary>
		/// invert-button (+/-)
		/// </summary>
		private void Binvert_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "invert";
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			this.disp_numbers(main.cal.Curr.disp_val);
		}

		/// <summary>
		/// sqrt-button  (v_)
		/// </summary>
		private void Bsqrt_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "sqrt";
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			this.disp_numbers(main.cal.Curr.disp_val);
		}

		/// <summary>
		/// backsp-button
		/// </summary>
		private void Bbacksp_Click(object sender, System.EventArgs e)
		{
			main.cal.key = "backsp";
			main.cal.action (main.cal.key, ref main.cal.Curr, ref main.cal.Prev, ref main.cal.oper, ref main.cal.key_last, ref main.cal.Rest);
			this.disp_numbers(main.cal.Curr.disp_val);
		}

		/// <summary>
		/// CE
		/// </summary>
		private void Bce_Click(object sender, System.EventArgs e)
		{
			// CE discards only the current entry; the pending operator and the previous operand
			// stay, so a number can be retyped in the middle of a calculation.
			main.cal.Curr.clear();
			this.disp_numbers("0");
		}

		/// <summary>
		/// MC
		/// </summary> 
		private void Bmc_Click(object sender, System.EventArgs e)
		{
			// MC changes memory only. The M mark is drawn only while Mem.real_val is nonzero, and
			// this is checked at the next repaint of the readout.
			main.cal.Mem.clear();
		}

		/// <summary>
		/// MR
		/// </summary>
		private void Bmr_Click(object sender, System.EventArgs e)
		{
			// MR copies memory's text straight into the display register and repaints. It then
			// loads the same number and text into Curr, so the next operator works on the recalled
			// value.
			main.cal.Disp.disp_val = main.cal.Mem.disp_val;
			main.cal.redraw_disp_panel = true;
			this.display_panel.Invalidate();

			main.cal.Curr.real_val = main.cal.Mem.real_val;
			main.cal.Curr.disp_val = main.cal.Mem.disp_val;
		}

		/// <summary>
		/// M+
		/// </summary>
		private void Bmplus_Click(object sender, System.EventArgs e)
		{
			// M+ and M- change memory's number and then rebuild its text from it; the readout is
			// not invalidated here.
			main.cal.Mem.real_val += main.cal.Curr.real_val;
			main.cal.Mem.setdisp_fr_real();
		}

		/// <summary>
		/// M-
		/// </summary>
		private void Bmminus_Click(object sender, System.EventArgs e)
		{
			main.cal.Mem.real_val -= main.cal.Curr.real_val;
			main.cal.Mem.setdisp_fr_real();
		}

		/// <summary>
		///		round up
		/// </summary>
		private void Bup_Click(object sender, System.EventArgs e)
		{
			// The three rounding keys act as one group: the chosen mode goes to main.cal, and the
			// other two keys get their _n pictures back. The chosen key keeps the picture set on
			// MouseDown, because its MouseUp handler is empty.
			main.cal.set_const_round_type(calculation.enum_round_type.up);
			this.Bdn.Image = Image.FromStream(this.Bdn_n,false);
			this.B54.Image = Image.FromStream(this.B54_n,false);
		}

		/// <summary>
		///		round 5/4
		/// </summary>
		private void B54_Click(object sender, System.EventArgs e)
		{
			// Same group rule: Bdn and Bup return to their _n pictures.
			main.cal.set_const_round_type(calculation.enum_round_type.five_four);
			this.Bdn.Image = Image.FromStream(this.Bdn_n,false);
			this.Bup.Image = Image.FromStream(this.Bup_n,false);
		}

		/// <summary>
		///		round down
		/// </summary>
		private void Bdn_Click(object sender, System.EventArgs e)
		{
			// Same group rule: B54 and Bup return to their _n pictures.
			main.cal.set_const_round_type(calculation.enum_round_type.down);
			this.B54.Image = Image.FromStream(this.B54_n,false);
			this.Bup.Image = Image.FromStream(this.Bup_n,false);
		}

		#endregion

        #region Calculator - Events (BUTTONS) - (MouseDown/Up events)

		// 0
		private void B0_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shows the key's _p picture while the button is held; MouseUp restores the _n
			// picture.
			this.B0.Image = Image.FromStream(this.B0_p,false);
		}
		private void B0_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B0.Image = Image.FromStream(this.B0_n,false);
		}

		// 00
		private void B00_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B00.Image = Image.FromStream(this.B00_p,false);
		}
		private void B00_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B00.Image = Image.FromStream(this.B00_n,false);
		}

		// 1
		private void B1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B1.Image = Image.FromStream(this.B1_p,false);
		}
		private void B1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B1.Image = Image.FromStream(this.B1_n,false);
		}
		
		// 2
		private void B2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B2.Image = Image.FromStream(this.B2_p,false);
		}
		private void B2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B2.Image = Image.FromStream(this.B2_n,false);
		}

		// 3
		private void B3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B3.Image = Image.FromStream(this.B3_p,false);
		}
		private void B3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B3.Image = Image.FromStream(this.B3_n,false);
		}

		// 4
		private void B4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B4.Image = Image.FromStream(this.B4_p,false);
		}
		private void B4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B4.Image = Image.FromStream(this.B4_n,false);
		}

		// 5
		private void B5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B5.Image = Image.FromStream(this.B5_p,false);
		}
		private void B5_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B5.Image = Image.FromStream(this.B5_n,false);
		}

		// 6
		private void B6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B6.Image = Image.FromStream(this.B6_p,false);
		}
		private void B6_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B6.Image = Image.FromStream(this.B6_n,false);
		}

		// 7
		private void B7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B7.Image = Image.FromStream(this.B7_p,false);
		}
		private void B7_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B7.Image = Image.FromStream(this.B7_n,false);
		}

		// 8
		private void B8_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B8.Image = Image.FromStream(this.B8_p,false);
		}
		private void B8_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B8.Image = Image.FromStream(this.B8_n,false);
		}

		// 9
		private void B9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B9.Image = Image.FromStream(this.B9_p,false);
		}
		private void B9_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B9.Image = Image.FromStream(this.B9_n,false);
		}

		// %
		private void Bpercent_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bpercent.Image = Image.FromStream(this.Bpercent_p,false);
		}
		private void Bpercent_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bpercent.Image = Image.FromStream(this.Bpercent_n,false);
		}

		// MC
		private void Bmc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmc.Image = Image.FromStream(this.Bmc_p,false);
		}
		private void Bmc_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmc.Image = Image.FromStream(this.Bmc_n,false);
		}

		// MR
		private void Bmr_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmr.Image = Image.FromStream(this.Bmr_p,false);
		}
		private void Bmr_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmr.Image = Image.FromStream(this.Bmr_n,false);
		}

		// M+
		private void Bmplus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmplus.Image = Image.FromStream(this.Bmplus_p,false);
		}
		private void Bmplus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmplus.Image = Image.FromStream(this.Bmplus_n,false);
		}

		// M-
		private void Bmminus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmminus.Image = Image.FromStream(this.Bmminus_p,false);
		}
		private void Bmminus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmminus.Image = Image.FromStream(this.Bmminus_n,false);
		}

		// C
		private void Bc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bc.Image = Image.FromStream(this.Bc_p,false);
		}
		private void Bc_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bc.Image = Image.FromStream(this.Bc_n,false);
		}

		// CE
		private void Bce_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bce.Image = Image.FromStream(this.Bce_p,false);
		}
		private void Bce_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bce.Image = Image.FromStream(this.Bce_n,false);
		}

		// +
		private void Bplus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bplus.Image = Image.FromStream(this.Bplus_p,false);
		}
		private void Bplus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bplus.Image = Image.FromStream(this.Bplus_n,false);
		}

		// -
		private void Bminus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bminus.Image = Image.FromStream(this.Bminus_p,false);
		}
		private void Bminus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bminus.Image = Image.FromStream(this.Bminus_n,false);
		}

		// x
		private void Bmultiply_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmultiply.Image = Image.FromStream(this.Bmultiply_p,false);
		}
		private void Bmultiply_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bmultiply.Image = Image.FromStream(this.Bmultiply_n,false);
		}

		// /
		private void Bdivide_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bdivide.Image = Image.FromStream(this.Bdivide_p,false);
		}
		private void Bdivide_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bdivide.Image = Image.FromStream(this.Bdivide_n,false);
		}

		// =
		private void Bequal_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bequal.Image = Image.FromStream(this.Bequal_p,false);
		}
		private void Bequal_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bequal.Image = Image.FromStream(this.Bequal_n,false);
		}

		// .
		private void Bpoint_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bpoint.Image = Image.FromStream(this.Bpoint_p,false);
		}
		private void Bpoint_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bpoint.Image = Image.FromStream(this.Bpoint_n,false);
		}

		// v_
		private void Bsqrt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bsqrt.Image = Image.FromStream(this.Bsqrt_p,false);
		}
		private void Bsqrt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bsqrt.Image = Image.FromStream(this.Bsqrt_n,false);
		}

		// (+/-)
		private void Binvert_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Binvert.Image = Image.FromStream(this.Binvert_p,false);
		}
		private void Binvert_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Binvert.Image = Image.FromStream(this.Binvert_n,false);
		}

		// ^2
		private void Bpower2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bpower2.Image = Image.FromStream(this.Bpower2_p,false);
		}
		private void Bpower2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bpower2.Image = Image.FromStream(this.Bpower2_n,false);
		}

		// BACKSP
		private void Bbacksp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bbacksp.Image = Image.FromStream(this.Bbacksp_p,false);
		}
		private void Bbacksp_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bbacksp.Image = Image.FromStream(this.Bbacksp_n,false);
		}

		// 1/x
		private void Bdiv1x_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bdiv1x.Image = Image.FromStream(this.Bdiv1x_p,false);
		}
		private void Bdiv1x_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bdiv1x.Image = Image.FromStream(this.Bdiv1x_n,false);
		}

		// UP
		private void Bup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bup.Image = Image.FromStream(this.Bup_p,false);
		}
		/// <summary>
		/// Empty on purpose for the rounding group, so the key stays in its MouseDown picture until
		/// another rounding key is chosen.
		/// </summary>
		private void Bup_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{}

		// 5/4
		private void B54_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.B54.Image = Image.FromStream(this.B54_p,false);
		}
		private void B54_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{}

		// DN
		private void Bdn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Bdn.Image = Image.FromStream(this.Bdn_p,false);
		}
		private void Bdn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{}

		// DISP
		private void Badd2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Splits the key by click X into six bands: 11–20, 21–28, 29–35, 36–44, 45–52 and
			// 53–62. The first five set the decimal count to 99, 4, 2, 1 or 0 and turn add_2_pnt
			// off. The last only turns add_2_pnt on and keeps the earlier decimal count. A click
			// at X 10 or less, or above 62, changes nothing. For example, X = 30 falls in 29–35
			// and selects 2.
			if (e.X > 10 && e.X <= 20)
			{
				main.cal.set_const_decimal_pnt(99);
				main.cal.set_const_add_2_pnt(false);
				this.Badd2.Image = Image.FromStream(this.Baddf_n,false);
			}
			else if ( e.X > 20 && e.X <= 28)
				{
					main.cal.set_const_decimal_pnt(4);
					main.cal.set_const_add_2_pnt(false);
					this.Badd2.Image = Image.FromStream(this.Badd4_n,false);
				}
			else if (e.X > 28 && e.X <= 35)
				{
					main.cal.set_const_decimal_pnt(2);
					main.cal.set_const_add_2_pnt(false);
					this.Badd2.Image = Image.FromStream(this.Badd2_n,false);
				}
			else if (e.X > 35 && e.X <= 44) 
				{
					main.cal.set_const_decimal_pnt(1);
					main.cal.set_const_add_2_pnt(false);
					this.Badd2.Image = Image.FromStream(this.Badd1_n,false);
				}
			else if (e.X > 44 && e.X <= 52) 
				{
					main.cal.set_const_decimal_pnt(0);
					main.cal.set_const_add_2_pnt(false);
					this.Badd2.Image = Image.FromStream(this.Badd0_n,false);
				}
			else if (e.X > 52 && e.X <= 62)
				{
					main.cal.set_const_add_2_pnt(true);
					this.Badd2.Image = Image.FromStream(this.Badda_n,false);
				}
		}
		private void Badd2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{}

		#endregion

		#region Display

		/// <summary>
		/// Single entry point for changing the readout: it stores the text, rebuilds Disp's number
		/// from it, sets the redraw flag and invalidates display_panel, which leads to
		/// display_paint. display_paint clears the flag again.
		/// </summary>
		private void disp_numbers (string d_numbers)
		{
			main.cal.Disp.disp_val = d_numbers;
			main.cal.Disp.setreal_fr_disp();
			main.cal.redraw_disp_panel = true;
			this.display_panel.Invalidate();
		}

		private void disp_number (ref Graphics g, char d_number, int position)
		{
			// The file name comes from the character itself, e.g. '7' gives digit/d7.gif. The
			// relative path is resolved against the process's current directory, and the file is
			// read on every call.
			string filename = "digit/d" + d_number + ".gif";
			theimage = Image.FromFile(filename);
			g.DrawImage (theimage, disp_pos.stX+(position*(disp_pos.stWidth+disp_pos.stBreak)), disp_pos.stY, disp_pos.stWidth, disp_pos.stHeight);
			theimage.Dispose ();
		}

		private void disp_infinity(ref Graphics g, int position)
		{
			// Draws the error image in one full digit slot.
			string filename = "digit/de.gif";
			theimage = Image.FromFile(filename);
			g.DrawImage (theimage, disp_pos.stX+(position*(disp_pos.stWidth+disp_pos.stBreak)), disp_pos.stY, disp_pos.stWidth, disp_pos.stHeight);
			theimage.Dispose ();
		}

		private void disp_m(ref Graphics g)
		{
			string filename = "digit/m.gif";
			theimage = Image.FromFile(filename);
			// Draws the memory mark just left of slot 0, at x = stX - stMwidth = 21 - 17 = 4, with
			// its own smaller size.
			g.DrawImage (theimage, disp_pos.stX-disp_pos.stMwidth, disp_pos.stY, disp_pos.stMwidth, disp_pos.stMheight);
			theimage.Dispose ();
		}

		private void disp_point (ref Graphics g, string d_point, int position)
		{
			// Point and comma images go in the gap to the right of the digit in the given slot (x
			// + stWidth, width stBreak); the minus image fills a whole slot. Any other string
			// draws nothing.
			if (d_point == ".")
			{
				string filename = "digit/ddot.gif";
				theimage = Image.FromFile(filename);
				g.DrawImage (theimage, disp_pos.stX+(position*(disp_pos.stWidth+disp_pos.stBreak))+disp_pos.stWidth, disp_pos.stY, disp_pos.stBreak, disp_pos.stHeight);
				theimage.Dispose ();
			}
			else if (d_point == "-" )
				{
					string filename = "digit/dminus.gif";
					theimage = Image.FromFile(filename);
					g.DrawImage (theimage, disp_pos.stX+(position*(disp_pos.stWidth+disp_pos.stBreak)), disp_pos.stY, disp_pos.stWidth, disp_pos.stHeight);
					theimage.Dispose ();
				}
			else if (d_point == ",")
				{
					string filename = "digit/dh.gif";
					theimage = Image.FromFile(filename);
					g.DrawImage (theimage, disp_pos.stX+(position*(disp_pos.stWidth+disp_pos.stBreak))+disp_pos.stWidth, disp_pos.stY, disp_pos.stBreak, disp_pos.stHeight);
					theimage.Dispose ();
				}		
		}

		private void basic_background (ref Graphics g)
		{
			int i;
			// Paints the panel background and then twelve empty digit cells, slots 0 to 11, so
			// that slot 11 is the rightmost cell used for the last digit.
			theimage = Image.FromFile("digit/bg.jpg");
			g.DrawImage (theimage, 0, 0, 229, 49);
			theimage.Dispose ();
			theimage = Image.FromFile("digit/dbg.gif");
			for (i=0 ; i < 12 ; i++)
				g.DrawImage (theimage, disp_pos.stX+(i*(disp_pos.stWidth+disp_pos.stBreak)), disp_pos.stY, disp_pos.stWidth, disp_pos.stHeight);
			theimage.Dispose ();
		}

		private void set_disp_pos()
		{
			#region basic panel position
			// Pixel layout: digits are 13×31 with a 4-pixel gap, so slots are 17 pixels apart,
			// starting 21 pixels from the left and 10 from the top.
			disp_pos.stX		= 21;
			disp_pos.stY		= 10;
			disp_pos.stWidth	= 13;
			disp_pos.stHeight	= 31;
			disp_pos.stBreak	= 4;
			disp_pos.stStart	= 4;
			disp_pos.stMwidth	= 17;
			disp_pos.stMheight	= 10;
			#endregion

			#region set quote

			// The index is drawn within quote_arr1's length and used for both arrays, so the two
			// label lines always come from the same pair.
			Random Zufallszahl = new Random(); 			
			int y = Zufallszahl.Next(this.quote_arr1.Length); 

			this.quote_l1.Text=this.quote_arr1[y];
			this.quote_l2.Text=this.quote_arr2[y];
			#endregion
		}

		private void display_paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g_dp = e.Graphics;

			// Renders off-screen into a bitmap of display_panel's size, 229×49, and copies it to
			// the screen in one draw.
			Image buffbmp_dp = new Bitmap (229, 49) ;
			Graphics buffg_dp = System.Drawing.Graphics.FromImage(buffbmp_dp);

			basic_background (ref buffg_dp);

			// Disp.disp_val is the only input. Numbers are right-aligned, with the last digit in
			// slot 11.
			string s = main.cal.Disp.disp_val;

			int point_pos = -1;
			int minus_pos = -1;
			int tcount = 0;

			// These three texts show a single error image in slot 11 instead of digits.
			if ( s == "Infinity" || s == "-Infinity" || s == "NaN")
				disp_infinity (ref buffg_dp, 11);
			else
			{
				int p;

				// The point and the minus are removed first, so s holds only digits. point_pos is
				// the point's index in the text that still contains the minus. For "-1234.5":
				// point_pos = 5, then minus_pos = 0, leaving s = "12345".
				p = s.IndexOf(".",0);
				if (p != -1)
				{
					s = s.Remove(p, 1);
					point_pos = p;
				}
				p = s.IndexOf("-",0);
				if (p != -1)
				{
					s = s.Remove(p, 1);
					minus_pos = p;
				}
		
				// Digits fill from the right: s[i-1] goes to slot 11-s.Length+i, so "12345" fills
				// slots 7 to 11.
				for (int i=s.Length; i > 0; i--)
				{
					string filename = "digit/d" + s[i-1] + ".gif";
					theimage = Image.FromFile(filename);
					theimage.Dispose ();
					disp_number (ref buffg_dp, s[i-1], 11-s.Length+i);
				}
			
				// The point is drawn after the digit that comes before it. A leading minus made
				// point_pos one too large, hence the -1. For "-1234.5": 11-5+5-1 = 10, right of
				// the '4'.
				if (point_pos != -1)
				{
					if (minus_pos == -1)
						disp_point (ref buffg_dp, ".", 11-s.Length+point_pos);
					else 
						disp_point (ref buffg_dp, ".", 11-s.Length+point_pos-1);
				}

				// The minus takes the slot left of the first digit: 11-5 = 6 in the example.
				if (minus_pos != -1)
					disp_point (ref buffg_dp, "-", 11-s.Length);

				// tcount is the number of digits after the point, plus one when the minus was
				// counted in point_pos. For "-1234.5": 5-5+1 = 1.
				if (point_pos == -1)
					tcount = 0;
				else
				{
					tcount = s.Length-point_pos;
					if (minus_pos != -1)
						tcount++;
				}
			
				// len is the number of integer digits. Every third digit counted from the right
				// gets a comma in the gap after slot 11-tcount-i. For "1234.5": len = 4, and only
				// i = 3 qualifies, giving slot 7 and so 1,234.5.
				int len = s.Length-tcount;
				for (int i=1; i < len; i++)
					if ((i % 3) == 0) disp_point (ref buffg_dp, ",", 11-tcount-i);

				// The M mark is added only for normal numbers, and only while memory holds a
				// nonzero value.
				if (main.cal.Mem.real_val != 0)
					disp_m(ref buffg_dp);
			}

			paint_count++;

			// The buffer and its Graphics are created and disposed on every paint.
			g_dp.DrawImage (buffbmp_dp, 0, 0, 229, 49);
			buffg_dp.Dispose ();
			buffbmp_dp.Dispose ();

			// Clearing the flag keeps OnPaint from drawing the readout again until disp_numbers or
			// Bmr sets it.
			main.cal.redraw_disp_panel = false;
		}

		/// <summary>
		/// Form-level repaint path that draws the readout with the same layout as display_paint,
		/// but onto display_panel's own surface through CreateGraphics, and only when the redraw
		/// flag is set.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g_dp = e.Graphics;

			g_dp = display_panel.CreateGraphics();

			Image buffbmp_dp = new Bitmap (229, 49) ;
			Graphics buffg_dp = System.Drawing.Graphics.FromImage(buffbmp_dp);

				// When the flag is clear, for example after display_paint has already drawn the
				// current value, nothing is rendered.
				if (main.cal.redraw_disp_panel == true)
				{
					basic_background (ref buffg_dp);

					string s = main.cal.Disp.disp_val;

					int point_pos = -1;
					int minus_pos = -1;
					int tcount = 0;

					if ( s == "Infinity" || s == "-Infinity" || s == "NaN")
						disp_infinity (ref buffg_dp, 11);
					else
					{
						int p;
						int len;

						p = s.IndexOf(".",0);
						if (p != -1)
						{
							s = s.Remove(p, 1);
							point_pos = p;
						}
						p = s.IndexOf("-",0);
						if (p != -1)
						{
							s = s.Remove(p, 1);
							minus_pos = p;
						}
		
						for (int i=s.Length; i > 0; i--)
						{
							string filename = "digit/d" + s[i-1] + ".gif";
							theimage = Image.FromFile(filename);
							theimage.Dispose ();
							disp_number (ref buffg_dp, s[i-1], 11-s.Length+i);
						}
			
						if (point_pos != -1)
						{
							if (minus_pos == -1)
								disp_point (ref buffg_dp, ".", 11-s.Length+point_pos);
							else 
								disp_point (ref buffg_dp, ".", 11-s.Length+point_pos-1);
						}
				  
						if (minus_pos != -1)
							disp_point (ref buffg_dp, "-", 11-s.Length);

						if (point_pos == -1)
							tcount = 0;
						else
						{
							tcount = s.Length-point_pos;
							if (minus_pos != -1)
								tcount++;
						}
			
						len = s.Length-tcount;
						for (int i=1; i < len; i++)
							if ((i % 3) == 0) disp_point (ref buffg_dp, ",", 11-tcount-i);
					
						if (main.cal.Mem.real_val != 0)
							disp_m(ref buffg_dp);
					}

					paint_count++;

					g_dp.DrawImage (buffbmp_dp, 0, 0, 229, 49);
					buffg_dp.Dispose ();

					main.cal.redraw_disp_panel = false;
				}
				else 
				{
					buffg_dp.Dispose ();
					buffg_dp = g_dp;
					g_dp = buffg_dp;
				}
			buffbmp_dp.Dispose ();
			g_dp.Dispose ();
		}

		#endregion

        #region Menu events

		private void menu_file_Click(object sender, System.EventArgs e)
		{
            // display_m sits at (0,0), so menu_file's location is also in form coordinates; the
            // menu opens one pixel below the icon.
            this.contextFileMnu.Show (this, new Point(menu_file.Location.X, menu_file.Location.Y + menu_file.Size.Height+1));
		}

		private void mnuHelp_Click(object sender, System.EventArgs e)
		{
			FormHelp f = new FormHelp();
			// Shown modally, so the calculator waits until the help window closes.
			f.ShowDialog();
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			FormIntro f = new FormIntro();
			// ShowDialog does not dispose the form when it closes, so it is disposed explicitly.
			f.ShowDialog();
			f.Dispose();
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();		
		}

		private void menu_style_Click(object sender, System.EventArgs e)
		{
		 	// Opens the style menu at a fixed point near the header icons.
		 	contextStyleMnu.Show (this, new Point(36, 22));
		}

		private void mnuSound_Click(object sender, System.EventArgs e)
		{
			// The image index doubles as the on/off state: 18 and 19 alternate on each click, and
			// nothing else changes here.
			if (this.menuEx1.GetImageIndex(this.mnuSound) == 18)
				this.menuEx1.SetImageIndex(this.mnuSound, 19);	 
			else 
				this.menuEx1.SetImageIndex(this.mnuSound, 18);
		}

		private void mnuSleep_Click(object sender, System.EventArgs e)
		{
			// Same toggle pattern, with 16 and 17.
			if (this.menuEx1.GetImageIndex(this.mnuSleep) == 16)
				this.menuEx1.SetImageIndex(this.mnuSleep, 17);	 
			else 
				this.menuEx1.SetImageIndex(this.mnuSleep, 16);
		}
		#endregion

		#region Shortcuts

		private void onKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{		
		}

		private void onKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{		
			// The sound plays on every key-down, before the switch and whether or not the key is
			// mapped below.
			displayer.sound.Play (main.sound.memsound, (displayer.PlaySoundFlags.SND_NODEFAULT | displayer.PlaySoundFlags.SND_FILENAME) | displayer.PlaySoundFlags.SND_ASYNC);

			// KeyPreview, set in InitializeComponent, lets the form receive these keys first.
			// Top-row and numpad digits map to the same key strings.
			switch (e.KeyCode)
			{	
				case System.Windows.Forms.Keys.NumPad1:
				case System.Windows.Forms.Keys.D1:
					this.press("1");
					break;
				case System.Windows.Forms.Keys.NumPad2:
				case System.Windows.Forms.Keys.D2:
					this.press("2");
					break;
				case System.Windows.Forms.Keys.NumPad3:
				case System.Windows.Forms.Keys.D3:
					this.press("3");
					break;
				case System.Windows.Forms.Keys.NumPad4:
				case System.Windows.Forms.Keys.D4:
					this.press("4");
					break;
				case System.Windows.Forms.Keys.NumPad5:
				case System.Windows.Forms.Keys.D5:
					this.press("5");
					break;
				case System.Windows.Forms.Keys.NumPad6:
				case System.Windows.Forms.Keys.D6:
					this.press("6");
					break;
				case System.Windows.Forms.Keys.NumPad7:
				case System.Windows.Forms.Keys.D7:
					this.press("7");
					break;
				case System.Windows.Forms.Keys.NumPad8:
				case System.Windows.Forms.Keys.D8:
					this.press("8");
					break;
				case System.Windows.Forms.Keys.NumPad9:
				case System.Windows.Forms.Keys.D9:
					this.press("9");
					break;
				case System.Windows.Forms.Keys.NumPad0:
				case System.Windows.Forms.Keys.D0:
					// Only 0 swaps to its pressed picture around a keyboard press, and it swaps
					// back within the same handler.
					this.B0.Image = Image.FromStream(this.B0_p,false);
					this.press("0");
					this.B0.Image = Image.FromStream(this.B0_n,false);
					break;
				case System.Windows.Forms.Keys.Add:
					this.Bplus_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Subtract:
					this.Bminus_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Multiply:
					this.Bmultiply_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Divide:
					this.Bdivide_Click(sender, e);
					break;
				// Clear maps to MC, Space to "00", Home to MR, PageUp to M+ and PageDown to M-.
				case System.Windows.Forms.Keys.Clear:
					this.Bmc_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Space:
					this.press("00");
					break;
				case System.Windows.Forms.Keys.Home:
					this.Bmr_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.PageUp:
					this.Bmplus_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.PageDown:
					this.Bmminus_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Decimal:
				case System.Windows.Forms.Keys.OemPeriod:
					this.Bpoint_Click(sender, e);
					break;
				// Delete acts as C, and Insert as CE.
				case System.Windows.Forms.Keys.Delete:
					this.Bc_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Insert:
					this.Bce_Click(sender, e);
					break;
				// The arrow keys map to the unary keys: Up to x², Right to +/-, Down to sqrt and
				// Left to 1/x.
				case System.Windows.Forms.Keys.Up:
					this.Bpower2_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Right:
					this.Binvert_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Down:
					this.Bsqrt_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Left:
					this.Bdiv1x_Click(sender, e);
					break;
				case System.Windows.Forms.Keys.Back:
					this.Bbacksp_Click(sender, e);
					break;
				// Enter acts as the equal key.
				case System.Windows.Forms.Keys.Enter: 
					this.Bequal_Click(sender, e);
					break;
			}
		}
		#endregion

		/// <summary>
		/// Appends str as a new line to paper_tape, with a sign prefix chosen by symbol and a
		/// colour chosen by type, then restores the user's selection. Example: ("12", "plus",
		/// "minus") adds "+ 12" in red.
		/// </summary>
		private void Papertape(string str, string symbol, string type)
		{	
			int txlen =0;
			// The selection and its colour are saved, because colouring the new line moves the
			// selection.
			int stored_start = paper_tape.SelectionStart;
			int stored_length = paper_tape.SelectionLength;
			Color stored_color = paper_tape.SelectionColor;		
			// The text length before the append marks where the new line begins.
			txlen = paper_tape.Text.Length;

			// Any other symbol, e.g. "equal", leaves str without a prefix.
			switch(symbol)
			{
				case "plus":
				   str = "+ " + str;
				   break;
				case "minus":
				   str = "- " + str;
				   break;
				case "multiply":
				   str = "X " + str;
				   break;
				case "divide":
				   str = "/ " + str;
				   break;
			}
            paper_tape.AppendText(Environment.NewLine + str);
			paper_tape.SelectionStart = txlen + 1; //after the new line.
			paper_tape.SelectionLength = str.Length; //upto length.
			// Any other type leaves the line in whatever colour the box gave it.
			switch(type)
			{
				case "normal":
				   paper_tape.SelectionColor = ppt_color_normal;
				   break;
				case "minus":
				   paper_tape.SelectionColor = ppt_color_minus;
				   break;
				case "result":
				   paper_tape.SelectionColor = ppt_color_result;
				   break;
			}
			// Restores the saved selection and colour, so the user's own selection is unchanged
			// after the append.
			paper_tape.SelectionStart = stored_start; //restore all settings 
			paper_tape.SelectionLength = stored_length; 
			paper_tape.SelectionColor = stored_color;
		}
	}
}
