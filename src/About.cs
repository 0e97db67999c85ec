/*
 * Shows the game's About dialog: a title banner, version and build text read from the running
 * assembly, a license text and an author link. The constructor builds the controls and then splits
 * the two animal lists into arrays. Every two seconds the timer replaces the banner with a random
 * "C-animal 'n B-animal" pair. Hovering over the banner stops the timer and restores the real
 * title, and leaving it restarts the timer. Clicking the author link opens a mailto URI through
 * the shell.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

namespace DRAVOLIN.Games.CowsAndBulls
{
    public class About : Form
    {
        private string GameTitle = "Cows 'n Bulls";
        private const string EmailAddress = "author@mail.example";
        private const string EmailSubject = "About%20Cows%20%27n%20Bulls";
        /// <summary>
        /// Comma-separated with no spaces, so Split gives clean names. An empty entry would put a
        /// blank word into the banner.
        /// </summary>
        private const string CAnimalList = "Cats,Cows,Cubs,Clams,Cocks,Crabs,Crows,Calves,Camels,Cobras,"
            + "Cranes,Caimans,Caribou,Chicken,Coyotes,Cheetahs,Cardinals,Chipmunks,Cockatoos,"
            + "Centipedes,Chameleons,Chihuahuas,Crocodiles,Cuttlefish,Chimpanzees,Cockroaches,Caterpillars";
        private const string BAnimalList = "Bats,Bees,Bears,Birds,Bison,Boars,Bucks,Bulls,Boxers,Baboons,"
            + "Badgers,Beagles,Beavers,Belugas,Bilbies,Bongoes,Bunnies,Blowfish,Bulldogs,Buffaloes,"
            + "Bandicoots,Binturongs,Bloodhounds,Bluebottles,Butterflies";

        private string[] CAnimals;
        private string[] BAnimals;

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label BuildLabel;
        private System.Windows.Forms.Label CopyrightLabel;
        private System.Windows.Forms.Timer TitleTimer;
        private System.Windows.Forms.Label DedicationLabel;
        private System.Windows.Forms.Panel LeftPanel;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Label TopTitleLabel;
        private System.Windows.Forms.PictureBox LogoPicture;
        private System.Windows.Forms.LinkLabel AuthorLabel;
        private System.Windows.Forms.TextBox LicenseTextBox;
        private System.Windows.Forms.FlowLayoutPanel AboutFlowLayoutpanel;
        private System.ComponentModel.IContainer components;

        public About()
        {
            this.InitializeComponent();
            this.CAnimals = CAnimalList.Split(',');
            this.BAnimals = BAnimalList.Split(',');
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.TitleLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.BuildLabel = new System.Windows.Forms.Label();
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.TitleTimer = new System.Windows.Forms.Timer(this.components);
            this.DedicationLabel = new System.Windows.Forms.Label();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.LogoPicture = new System.Windows.Forms.PictureBox();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.TopTitleLabel = new System.Windows.Forms.Label();
            this.AuthorLabel = new System.Windows.Forms.LinkLabel();
            this.LicenseTextBox = new System.Windows.Forms.TextBox();
            this.AboutFlowLayoutpanel = new System.Windows.Forms.FlowLayoutPanel();
            this.LeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPicture)).BeginInit();
            this.TopPanel.SuspendLayout();
            this.AboutFlowLayoutpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.AboutFlowLayoutpanel.SetFlowBreak(this.TitleLabel, true);
            this.TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.TitleLabel.Location = new System.Drawing.Point(3, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(122, 24);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.Text = "Cows \'n Bulls";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(171, 353);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "&OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // BuildLabel
            // 
            this.BuildLabel.AutoSize = true;
            this.AboutFlowLayoutpanel.SetFlowBreak(this.BuildLabel, true);
            this.BuildLabel.Location = new System.Drawing.Point(3, 27);
            this.BuildLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.BuildLabel.Name = "BuildLabel";
            this.BuildLabel.Size = new System.Drawing.Size(108, 13);
            this.BuildLabel.TabIndex = 4;
            this.BuildLabel.Text = "Version {0} (Build {1})";
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.AutoSize = true;
            this.CopyrightLabel.Location = new System.Drawing.Point(3, 40);
            this.CopyrightLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new System.Drawing.Size(127, 13);
            this.CopyrightLabel.TabIndex = 6;
            this.CopyrightLabel.Text = "Copyright (C) 2007 - 2010";
            // 
            // TitleTimer
            // 
            this.TitleTimer.Enabled = true;
            this.TitleTimer.Interval = 2000;
            this.TitleTimer.Tick += new System.EventHandler(this.TitleTimer_Tick);
            // 
            // DedicationLabel
            // 
            this.AboutFlowLayoutpanel.SetFlowBreak(this.DedicationLabel, true);
            this.DedicationLabel.Location = new System.Drawing.Point(3, 248);
            this.DedicationLabel.Margin = new System.Windows.Forms.Padding(3);
            this.DedicationLabel.Name = "DedicationLabel";
            this.DedicationLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DedicationLabel.Size = new System.Drawing.Size(285, 32);
            this.DedicationLabel.TabIndex = 9;
            this.DedicationLabel.Text = "This program is dedicated to my \"brain twin\" " +
    "who taught me this game.  Hey, you are the best!";
            // 
            // LeftPanel
            // 
            this.LeftPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.LeftPanel.Controls.Add(this.LogoPicture);
            this.LeftPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(64, 386);
            this.LeftPanel.TabIndex = 11;
            // 
            // LogoPicture
            // 
            this.LogoPicture.Image = ((System.Drawing.Image)(resources.GetObject("LogoPicture.Image")));
            this.LogoPicture.Location = new System.Drawing.Point(7, 323);
            this.LogoPicture.Name = "LogoPicture";
            this.LogoPicture.Size = new System.Drawing.Size(48, 48);
            this.LogoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoPicture.TabIndex = 0;
            this.LogoPicture.TabStop = false;
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TopPanel.Controls.Add(this.TopTitleLabel);
            this.TopPanel.Location = new System.Drawing.Point(64, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(304, 40);
            this.TopPanel.TabIndex = 12;
            // 
            // TopTitleLabel
            // 
            this.TopTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TopTitleLabel.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.TopTitleLabel.Location = new System.Drawing.Point(6, 8);
            this.TopTitleLabel.Name = "TopTitleLabel";
            this.TopTitleLabel.Size = new System.Drawing.Size(289, 23);
            this.TopTitleLabel.TabIndex = 2;
            this.TopTitleLabel.Text = "Cows \'n Bulls";
            this.TopTitleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.TopTitleLabel.MouseLeave += new System.EventHandler(this.TopTitleLabel_MouseLeave);
            this.TopTitleLabel.MouseHover += new System.EventHandler(this.TopTitleLabel_MouseHover);
            // 
            // AuthorLabel
            // 
            this.AuthorLabel.AutoSize = true;
            this.AboutFlowLayoutpanel.SetFlowBreak(this.AuthorLabel, true);
            this.AuthorLabel.Location = new System.Drawing.Point(136, 40);
            this.AuthorLabel.Name = "AuthorLabel";
            this.AuthorLabel.Size = new System.Drawing.Size(88, 13);
            this.AuthorLabel.TabIndex = 13;
            this.AuthorLabel.TabStop = true;
            this.AuthorLabel.Text = "Jane Doe";
            this.AuthorLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AuthorLabel_LinkClicked);
            // 
            // LicenseTextBox
            // 
            this.LicenseTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.AboutFlowLayoutpanel.SetFlowBreak(this.LicenseTextBox, true);
            this.LicenseTextBox.Location = new System.Drawing.Point(3, 59);
            this.LicenseTextBox.Multiline = true;
            this.LicenseTextBox.Name = "LicenseTextBox";
            this.LicenseTextBox.ReadOnly = true;
            this.LicenseTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.LicenseTextBox.Size = new System.Drawing.Size(285, 183);
            this.LicenseTextBox.TabIndex = 14;
            this.LicenseTextBox.Text = resources.GetString("LicenseTextBox.Text");
            // 
            // AboutFlowLayoutpanel
            // 
            this.AboutFlowLayoutpanel.Controls.Add(this.TitleLabel);
            this.AboutFlowLayoutpanel.Controls.Add(this.BuildLabel);
            this.AboutFlowLayoutpanel.Controls.Add(this.CopyrightLabel);
            this.AboutFlowLayoutpanel.Controls.Add(this.AuthorLabel);
            this.AboutFlowLayoutpanel.Controls.Add(this.LicenseTextBox);
            this.AboutFlowLayoutpanel.Controls.Add(this.DedicationLabel);
            this.AboutFlowLayoutpanel.Location = new System.Drawing.Point(70, 46);
            this.AboutFlowLayoutpanel.Name = "AboutFlowLayoutpanel";
            this.AboutFlowLayoutpanel.Size = new System.Drawing.Size(298, 305);
            this.AboutFlowLayoutpanel.TabIndex = 15;
            // 
            // About
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.OKButton;
            this.ClientSize = new System.Drawing.Size(368, 385);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.AboutFlowLayoutpanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.LeftPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "About";
            this.Opacity = 0.95;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.LeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPicture)).EndInit();
            this.TopPanel.ResumeLayout(false);
            this.AboutFlowLayoutpanel.ResumeLayout(false);
            this.AboutFlowLayoutpanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the mailto URI by plain string formatting, so the subject has to be
        /// percent-encoded already, as EmailSubject is. The body is always empty.
        /// </summary>
        private void startDefaultMail(string to, string subject)
        {
            const string invoker = "mailto:{0}?subject={1}&body={2}";
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = true;
                startInfo.FileName = string.Format(invoker, to, subject, string.Empty);
                Process.Start(startInfo);
            }
            catch (Exception)
            {
                // If no mail handler can be started, the address is shown in a message box
                // instead.
                MessageBox.Show(to, TitleLabel.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CloseWindow()
        {
            Close();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        private void About_Load(object sender, EventArgs e)
        {
            TitleTimer.Enabled = true;
            TopTitleLabel.Text = GameTitle;
            // The version comes from the file version resource of the executing assembly, not from
            // the assembly version.
            FileVersionInfo fv = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            string productVersion = fv.FileMajorPart + "." + fv.FileMinorPart + " " +
                ((fv.ProductVersion == fv.FileVersion) ? string.Empty : fv.ProductVersion);
            // BuildLabel.Text from the designer is the format template, with {0} for the version
            // and {1} for the build.
            BuildLabel.Text = string.Format(BuildLabel.Text, productVersion, fv.FileVersion);
        }

        private void TitleTimer_Tick(object sender, EventArgs e)
        {
            if ((CAnimals != null) && (BAnimals != null))
            {
                // A new time-seeded Random is created on every tick. The second index is drawn
                // from a generator seeded by the first one.
                Random random = new Random();
                int i = random.Next(CAnimals.Length);
                random = new Random(random.Next());
                int j = random.Next(BAnimals.Length);
                // For example, i = 1 and j = 7 give "Cows 'n Bulls".
                TopTitleLabel.Text = CAnimals[i] + " 'n " + BAnimals[j];
            }
        }

        private void TopTitleLabel_MouseHover(object sender, EventArgs e)
        {
            // Stopping the timer keeps the real title visible until the mouse leaves.
            TitleTimer.Enabled = false;
            TopTitleLabel.Text = GameTitle;
        }

        private void TopTitleLabel_MouseLeave(object sender, EventArgs e)
        {
            TitleTimer.Enabled = true;
        }

        private void AuthorLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            startDefaultMail(EmailAddress, EmailSubject);
        }
    }

}
