/*
 * Builds a borderless help window centred on the screen: a NicePanel filling the form gives a
 * header with a close box and holds one label listing the calculator's buttons and keys.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using PureComponents.NicePanel;

namespace Cal9
{
	public class FormHelp : System.Windows.Forms.Form
	{
		internal PureComponents.NicePanel.NicePanel nicePanel1;
		private System.Windows.Forms.Label lblHelp;
		private System.ComponentModel.Container components = null;

		public FormHelp()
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
			// components is disposed only when it is not null; base.Dispose runs in every case.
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
			PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
			PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
			this.nicePanel1 = new PureComponents.NicePanel.NicePanel();
			this.lblHelp = new System.Windows.Forms.Label();
			this.nicePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// nicePanel1
			// 
			this.nicePanel1.BackColor = System.Drawing.Color.Gainsboro;
			this.nicePanel1.CloseButton = true;
			this.nicePanel1.Controls.Add(this.lblHelp);
			this.nicePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nicePanel1.FooterVisible = false;
			this.nicePanel1.HeaderText = "Help";
			this.nicePanel1.Location = new System.Drawing.Point(0, 0);
			this.nicePanel1.Name = "nicePanel1";
			this.nicePanel1.Size = new System.Drawing.Size(356, 340);
			containerStyle1.BackColor = System.Drawing.Color.Gainsboro;
			containerStyle1.BorderColor = System.Drawing.Color.Gray;
			panelStyle1.ContainerStyle = containerStyle1;
			panelHeaderStyle1.BackColor = System.Drawing.Color.Silver;
			panelHeaderStyle1.ButtonColor = System.Drawing.Color.Gainsboro;
			panelHeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			panelHeaderStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Diagonal;
			panelHeaderStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle1.ForeColor = System.Drawing.Color.WhiteSmoke;
			panelHeaderStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Normal;
			panelStyle1.HeaderStyle = panelHeaderStyle1;
			this.nicePanel1.Style = panelStyle1;
			this.nicePanel1.TabIndex = 0;
			// 
			// lblHelp
			// 
			this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lblHelp.Location = new System.Drawing.Point(16, 32);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(328, 300);
			this.lblHelp.TabIndex = 0;
			this.lblHelp.Text = "Buttons\n" +
				"0-9, 00 and . enter the number, with one point per number.\n" +
				"+ - x / calculate in turn; = shows the result, and again repeats the last operation.\n" +
				"sqrt, x^2, 1/x and +/- work on the number shown; % takes a percent with an operator pending.\n" +
				"BS erases the last digit; C clears all, CE the entry.\n" +
				"MC, MR, M+ and M- clear, recall, add to and take from the memory; M on the display shows that it holds a number.\n" +
				"UP, 5/4 and DN round the result up, half up or down, to the decimals chosen with F (floating), 4, 2, 1, 0, or A (the last two digits entered are decimals).\n\n" +
				"Keys\n" +
				"0-9 digits, Space 00, . point\n" +
				"Numpad + - * / operators, Enter =\n" +
				"Back backspace, Delete C, Insert CE\n" +
				"Up x^2, Down sqrt, Left 1/x, Right +/-\n" +
				"Home MR, Page Up M+, Page Down M-, Clear MC";
			// 
			// FormHelp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(356, 340);
			this.Controls.Add(this.nicePanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "FormHelp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormHelp";
			this.nicePanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
