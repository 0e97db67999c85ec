/*
 * Shows a fixed, read-only how-to-play text from the form's resources in a small window, which the
 * main window opens modally; its single button, also bound to Enter and Escape, closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVOLIN.Games.CowsAndBulls
{
	/// <summary>
	/// Summary description for Help.
	/// </summary>
	public class Help : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox HowToPlayTextBox;
		private System.Windows.Forms.Button OKButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel LeftPanel;
		private System.Windows.Forms.Panel TopPanel;
		private System.Windows.Forms.Label TitleLabel;
		private System.Windows.Forms.PictureBox LogoPicture;

		#region " De/Constructor "
		public Help()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region " Windows Form Designer generated code "
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Help));
			this.HowToPlayTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.LeftPanel = new System.Windows.Forms.Panel();
			this.LogoPicture = new System.Windows.Forms.PictureBox();
			this.TopPanel = new System.Windows.Forms.Panel();
			this.TitleLabel = new System.Windows.Forms.Label();
			this.LeftPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoPicture)).BeginInit();
			this.TopPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// HowToPlayTextBox
			// 
			this.HowToPlayTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.HowToPlayTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.HowToPlayTextBox.Location = new System.Drawing.Point(76, 53);
			this.HowToPlayTextBox.Multiline = true;
			this.HowToPlayTextBox.Name = "HowToPlayTextBox";
			this.HowToPlayTextBox.ReadOnly = true;
			this.HowToPlayTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.HowToPlayTextBox.Size = new System.Drawing.Size(415, 189);
			this.HowToPlayTextBox.TabIndex = 2;
			this.HowToPlayTextBox.Text = resources.GetString("HowToPlayTextBox.Text");
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(416, 257);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "&OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// LeftPanel
			// 
			this.LeftPanel.BackColor = System.Drawing.Color.LightSteelBlue;
			this.LeftPanel.Controls.Add(this.LogoPicture);
			this.LeftPanel.Location = new System.Drawing.Point(0, 0);
			this.LeftPanel.Name = "LeftPanel";
			this.LeftPanel.Size = new System.Drawing.Size(64, 289);
			this.LeftPanel.TabIndex = 4;
			// 
			// LogoPicture
			// 
			this.LogoPicture.Image = ((System.Drawing.Image)(resources.GetObject("LogoPicture.Image")));
			this.LogoPicture.Location = new System.Drawing.Point(7, 229);
			this.LogoPicture.Name = "LogoPicture";
			this.LogoPicture.Size = new System.Drawing.Size(48, 48);
			this.LogoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.LogoPicture.TabIndex = 4;
			this.LogoPicture.TabStop = false;
			// 
			// TopPanel
			// 
			this.TopPanel.BackColor = System.Drawing.Color.LightSteelBlue;
			this.TopPanel.Controls.Add(this.TitleLabel);
			this.TopPanel.Location = new System.Drawing.Point(64, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(448, 40);
			this.TopPanel.TabIndex = 5;
			// 
			// TitleLabel
			// 
			this.TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TitleLabel.ForeColor = System.Drawing.Color.DarkSlateGray;
			this.TitleLabel.Location = new System.Drawing.Point(312, 8);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new System.Drawing.Size(120, 23);
			this.TitleLabel.TabIndex = 2;
			this.TitleLabel.Text = "Cows && Bulls";
			// 
			// Help
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(498, 285);
			this.Controls.Add(this.TopPanel);
			this.Controls.Add(this.LeftPanel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.HowToPlayTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Help";
			this.Opacity = 0.95;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Help";
			this.LeftPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LogoPicture)).EndInit();
			this.TopPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region " Methods "
		/// <summary>
		/// Closes the form; when it was opened with ShowDialog, this also ends that modal call.
		/// </summary>
		private void CloseWindow()
		{
			Close();
		}

		#endregion

		#region " Events "
		/// <summary>
		/// The button's Cancel dialog result already ends a modal showing; the explicit close also
		/// covers the form being shown without ShowDialog.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			CloseWindow();
		}

		#endregion

	}
}
