/*
 * Runs a word-guessing game in one window. At load, the title gets the product version and a game
 * starts with a random word picked from a comma-separated list embedded in the assembly. Each
 * guess typed in the text box is first checked against that list and against the guesses already
 * in the score table. It is then scored by letter matches and added as a row. A full match wins
 * and reaching the try limit loses; both stop the clock and disable input until a new game.
 * Closing the window is first cancelled so a timer can fade it out.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace DRAVOLIN.Games.CowsAndBulls
{
	/// <summary>
	/// Main game window.
	/// </summary>
	public class CaBMain : System.Windows.Forms.Form
	{
		#region " Consts "
		/// <summary>
		/// Manifest resource name of the word list; GetWords reads the whole resource and splits it
		/// on WordSeparator.
		/// </summary>
		private const string WordListResourceName = "DRAVOLIN.Games.CowsAndBulls.wordlist.txt";
		private const char WordSeparator = ',';
		/// <summary>
		/// Tries allowed per game; the click handler declares a loss when the count reaches this
		/// value without a full match.
		/// </summary>
		private const int MaxTries = 10;
		/// <summary>
		/// Typed text equal to this goes to Cheat before any validation, so it needs no dictionary
		/// match and costs no try.
		/// </summary>
		private const string CheatCode = "0634";
		/// <summary>
		/// Opacity taken off per FadeOutTimer tick; from 1.0 it takes 14 ticks of 50 ms, about 0.7
		/// seconds, to reach zero.
		/// </summary>
		private const double FadeOutStep = .075;
		/// <summary>
		/// DataTable.Select filter used to find an earlier guess; the caller doubles any single
		/// quote so the word stays a valid string literal.
		/// </summary>
		private const string ScoreWordFilter = "Word='{0}'";
        private const string TimeElapsedDisplay = "Time Elapsed: {0}:{1}:{2}";
        private const string GameNbrDisplay = "Game #{0}";
        
        private const string ResourceAccessErrorMessage = "Error retrieving from Resources.\r\n{0}";
		private const string NonBlankWordMessage = "Please enter a {0} letter word";
		private const string UnlistedWordMessage = "Sorry, this word does not appear in my dictionary.\nPlease try another word.";
		private const string RepeatedWordMessage = "You have already tried this word once.\nPlease try another word.";
		private const string WonMessage = "Congratulations, you won!";
		private const string LostMessage = "Sorry, you lose! Better luck next time!\nThe word is {0}";
		#endregion

        #region " Fields "
        /// <summary>
        /// Upper-cased words from the embedded list; it stays null until a load succeeds, and
        /// NewGame uses that to retry or give up.
        /// </summary>
        private ArrayList LocalDictionary;
		/// <summary>
		/// Secret word of the running game; its length sets the expected guess length and the text
		/// box limit.
		/// </summary>
		private string CurrentWord;
		private int NbrOfTries;
        /// <summary>
        /// Set by NewGame; each elapsed-time tick subtracts it from the current time.
        /// </summary>
        private DateTime StartTime;
        /// <summary>
        /// Counts games since launch; NewGame pre-increments it, so the first game shows as #1.
        /// </summary>
        private int GameNbr;
        #endregion

        private Score ScoreDataSet;
		private System.Windows.Forms.DataGrid ScoreGrid;
		private System.Windows.Forms.MainMenu CaBMainMenu;
		private System.Windows.Forms.MenuItem GameMenuItem;
		private System.Windows.Forms.MenuItem ExitMenuItem;
		private System.Windows.Forms.TextBox WordInputTextbox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.MenuItem NewMenuItem;
		private System.Windows.Forms.MenuItem HelpMenuItem;
		private System.Windows.Forms.MenuItem HowToPlayMenuItem;
		private System.Windows.Forms.MenuItem AboutMenuItem;
		private System.Timers.Timer FadeOutTimer;
        private System.Windows.Forms.StatusBar CaBStatusBar;
        private System.Windows.Forms.StatusBarPanel GameNumberPanel;
        private System.Windows.Forms.StatusBarPanel TimeElapsedPanel;
        private System.Windows.Forms.Timer TimeElapsedTimer;

        private System.ComponentModel.IContainer components;

        #region " De/Constructor "
        /// <summary>
        /// Builds the controls, then splits the grid width evenly across the score table's columns,
        /// one pixel less each; with integer division, a 204-pixel grid and four columns give 204/4
        /// - 1 = 50.
        /// </summary>
        public CaBMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // Initialize the width of the Score grid
            //
            ScoreGrid.PreferredColumnWidth = ScoreGrid.Width/ScoreDataSet.Current.Columns.Count - 1;
        }

        /// <summary>
        /// The designer container holds the main menu and the elapsed-time timer; it is released
        /// only on an explicit dispose, and the base form releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region " Main "
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new CaBMain());
		}
		#endregion

		#region " Component Designer generated code "
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaBMain));
            this.ScoreGrid = new System.Windows.Forms.DataGrid();
            this.ScoreDataSet = new DRAVOLIN.Games.CowsAndBulls.Score();
            this.CaBMainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.GameMenuItem = new System.Windows.Forms.MenuItem();
            this.NewMenuItem = new System.Windows.Forms.MenuItem();
            this.ExitMenuItem = new System.Windows.Forms.MenuItem();
            this.HelpMenuItem = new System.Windows.Forms.MenuItem();
            this.HowToPlayMenuItem = new System.Windows.Forms.MenuItem();
            this.AboutMenuItem = new System.Windows.Forms.MenuItem();
            this.WordInputTextbox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.FadeOutTimer = new System.Timers.Timer();
            this.CaBStatusBar = new System.Windows.Forms.StatusBar();
            this.GameNumberPanel = new System.Windows.Forms.StatusBarPanel();
            this.TimeElapsedPanel = new System.Windows.Forms.StatusBarPanel();
            this.TimeElapsedTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ScoreGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScoreDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FadeOutTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GameNumberPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeElapsedPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // ScoreGrid
            // 
            this.ScoreGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ScoreGrid.CaptionText = "The Meadow";
            this.ScoreGrid.DataMember = "Current";
            this.ScoreGrid.DataSource = this.ScoreDataSet;
            this.ScoreGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.ScoreGrid.Location = new System.Drawing.Point(88, 8);
            this.ScoreGrid.Name = "ScoreGrid";
            this.ScoreGrid.ReadOnly = true;
            this.ScoreGrid.RowHeadersVisible = false;
            this.ScoreGrid.Size = new System.Drawing.Size(204, 232);
            this.ScoreGrid.TabIndex = 0;
            // 
            // ScoreDataSet
            // 
            this.ScoreDataSet.DataSetName = "Score";
            this.ScoreDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.ScoreDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // CaBMainMenu
            // 
            this.CaBMainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.GameMenuItem,
            this.HelpMenuItem});
            // 
            // GameMenuItem
            // 
            this.GameMenuItem.Index = 0;
            this.GameMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.NewMenuItem,
            this.ExitMenuItem});
            this.GameMenuItem.Text = "&Game";
            // 
            // NewMenuItem
            // 
            this.NewMenuItem.Index = 0;
            this.NewMenuItem.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.NewMenuItem.Text = "&New";
            this.NewMenuItem.Click += new System.EventHandler(this.NewMenuItem_Click);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Index = 1;
            this.ExitMenuItem.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.ExitMenuItem.Text = "E&xit";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.Index = 1;
            this.HelpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.HowToPlayMenuItem,
            this.AboutMenuItem});
            this.HelpMenuItem.Text = "&Help";
            // 
            // HowToPlayMenuItem
            // 
            this.HowToPlayMenuItem.Index = 0;
            this.HowToPlayMenuItem.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.HowToPlayMenuItem.Text = "H&ow to Play";
            this.HowToPlayMenuItem.Click += new System.EventHandler(this.HowToPlayMenuItem_Click);
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Index = 1;
            this.AboutMenuItem.Text = "&About";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // WordInputTextbox
            // 
            this.WordInputTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.WordInputTextbox.Location = new System.Drawing.Point(88, 248);
            this.WordInputTextbox.Name = "WordInputTextbox";
            this.WordInputTextbox.Size = new System.Drawing.Size(112, 20);
            this.WordInputTextbox.TabIndex = 0;
            this.WordInputTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(212, 248);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(80, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "&Try";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // FadeOutTimer
            // 
            this.FadeOutTimer.Interval = 50D;
            this.FadeOutTimer.SynchronizingObject = this;
            this.FadeOutTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.FadeOutTimer_Elapsed);
            // 
            // CaBStatusBar
            // 
            this.CaBStatusBar.Location = new System.Drawing.Point(0, 277);
            this.CaBStatusBar.Name = "CaBStatusBar";
            this.CaBStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.GameNumberPanel,
            this.TimeElapsedPanel});
            this.CaBStatusBar.ShowPanels = true;
            this.CaBStatusBar.Size = new System.Drawing.Size(298, 22);
            this.CaBStatusBar.SizingGrip = false;
            this.CaBStatusBar.TabIndex = 3;
            // 
            // GameNumberPanel
            // 
            this.GameNumberPanel.Name = "GameNumberPanel";
            this.GameNumberPanel.Text = "Game #1";
            this.GameNumberPanel.Width = 90;
            // 
            // TimeElapsedPanel
            // 
            this.TimeElapsedPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.TimeElapsedPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.TimeElapsedPanel.Name = "TimeElapsedPanel";
            this.TimeElapsedPanel.Text = "Time Elapsed: 00:00:00";
            this.TimeElapsedPanel.Width = 208;
            // 
            // TimeElapsedTimer
            // 
            this.TimeElapsedTimer.Interval = 1000;
            this.TimeElapsedTimer.Tick += new System.EventHandler(this.TimeElapsedTimer_Tick);
            // 
            // CaBMain
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(298, 299);
            this.Controls.Add(this.CaBStatusBar);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.WordInputTextbox);
            this.Controls.Add(this.ScoreGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.CaBMainMenu;
            this.Name = "CaBMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cows \'n Bulls {0}";
            this.Load += new System.EventHandler(this.CaBMain_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CaBMain_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.ScoreGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScoreDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FadeOutTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GameNumberPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeElapsedPanel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region " Game Logic "

		/// <summary>
		/// Reads the embedded word list into LocalDictionary. Any failure shows the error and
		/// returns before LocalDictionary is assigned, so it stays null. This includes a missing
		/// resource, which yields a null stream that the reader constructor rejects.
		/// </summary>
		private void GetWords()
		{
			Assembly thisAssembly = GetType().Assembly;
			string[] Words;
			try
			{
				using (Stream wordStream = thisAssembly.GetManifestResourceStream(WordListResourceName))
				using (StreamReader wordReader = new StreamReader( wordStream ))
				{
					string list = wordReader.ReadToEnd();
					// Entries are split only on commas; each piece is upper-cased below to match
					// the upper-case input of the text box.
					Words = list.Split( WordSeparator );
				}
			}
			catch ( Exception ex )
			{
				MessageBox.Show( String.Format( ResourceAccessErrorMessage, ex.ToString() ), Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}

			LocalDictionary = new ArrayList();
			foreach (string Word in Words )
			{
				LocalDictionary.Add( Word.ToUpper() );
			}
		}

		/// <summary>
		/// Next's upper bound is exclusive, so for a non-empty list the index falls in 0..Count-1.
		/// </summary>
		private string GetRandomWord()
		{
			Random RandomIndex = new Random();

			int i = ( RandomIndex.Next( LocalDictionary.Count ) );

			return LocalDictionary[i].ToString();
		}

		/// <summary>
		/// Shows a message for the first failing check and returns false. The checks run in order,
		/// so the length check can assume non-blank text, and the lookup upper-cases the guess to
		/// match the stored words.
		/// </summary>
		private bool IsInputValid()
		{
			//valid only if not blank, of the right length, inside the local dictionary and not yet tried
			string TryWord = WordInputTextbox.Text.Trim();

			//check blank
			if (TryWord == String.Empty)
			{
				// Blank and wrong-length input share one message naming the expected length, such
				// as "Please enter a 5 letter word".
				MessageBox.Show( String.Format( NonBlankWordMessage, CurrentWord.Length), Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return false;
			}

            //check if length != expected
            if ( TryWord.Length != CurrentWord.Length )
            {
                MessageBox.Show( String.Format( NonBlankWordMessage, CurrentWord.Length), Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                return false;
            }

            //check local dictionary
			if (!LocalDictionary.Contains(TryWord.ToUpper()))
			{
				MessageBox.Show( UnlistedWordMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return false;
			}

			//check if word has already been tried
			if (ScoreDataSet.Current.Select( string.Format( ScoreWordFilter, TryWord.Replace( "'", "''" ) ) ).Length  > 0)
			{
				// Repeats are searched only in the current game's score rows, which NewGame
				// clears, so a word tried in an earlier game is allowed again.
				MessageBox.Show( RepeatedWordMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return false;
			}

			return true;
		}

		/// <summary>
		/// Loads the word list on first use; if that fails, input is disabled and no game starts.
		/// Otherwise it resets the per-game state, clears the table that repeat checks read, and
		/// restarts the clock.
		/// </summary>
		private void NewGame()
		{
			if (LocalDictionary == null) 
			{
				GetWords();
				if (LocalDictionary == null) 
				{
					DisableAll();
					return;
				}
			}
			CurrentWord = GetRandomWord();
			NbrOfTries = 0;
			StartTime = DateTime.Now;
			ScoreDataSet.Current.Clear();
			// Stops the user typing more letters than the word has.
			WordInputTextbox.MaxLength = CurrentWord.Length;
			TimeElapsedTimer.Enabled = true;
			GameNumberPanel.Text = string.Format( GameNbrDisplay, ++GameNbr );

			EnableAll();
		}

		private void Won()
		{
			// Stopping the clock first freezes the status bar at the last shown time while the
			// message is open.
			TimeElapsedTimer.Enabled = false;

			MessageBox.Show( WonMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			// Input stays disabled until NewGame re-enables it.
			DisableAll();
		}

		private void Lost()
		{
			TimeElapsedTimer.Enabled = false;

			MessageBox.Show( String.Format(LostMessage, CurrentWord.ToUpper() ), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			DisableAll();
		}

		private void Cheat()
		{
			//show the word without counting a try
			MessageBox.Show( CurrentWord, Text );
			// Clears the code from the box and returns focus so a real guess can be typed at once.
			WordInputTextbox.Text = String.Empty;
			WordInputTextbox.Focus();
		}

		private void EnableAll()
		{
			WordInputTextbox.Enabled = true;
			OKButton.Enabled = true;
			ScoreGrid.Enabled = true;
		}

		private void DisableAll()
		{
			WordInputTextbox.Enabled = false;
			OKButton.Enabled = false;
			ScoreGrid.Enabled = false;
		}
		#endregion

		#region " Events "

		private void CaBMain_Load(object sender, System.EventArgs e)
		{
			string[] version = Application.ProductVersion.Split('.');
			string VersionDisplay = version[0] + (version.Length >= 2 ? "." + version[1] : String.Empty);
			Text = String.Format(Text, VersionDisplay );	
			NewGame();
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// Checked before IsInputValid, so the code never meets the length, dictionary or
			// repeat checks and never counts as a try.
			if ( WordInputTextbox.Text.Trim() == CheatCode ) 
			{
				Cheat();
				return;
			}

			if (IsInputValid())
			{
				// Kept before the box is cleared, since the scoring and the new row both need the
				// typed text.
				string TypedWord = WordInputTextbox.Text.Trim();
				WordInputTextbox.Text = String.Empty;
				WordInputTextbox.Focus();
				NbrOfTries += 1;
				// After the last try, Won or Lost has disabled input, so scoring past MaxTries
				// does not occur through the button.
				if ( NbrOfTries <= MaxTries ) 
				{
						
					int Bull = 0;
					int Cow = 0;

					//compare for bulls
					char[] TryLetters = TypedWord.ToLower().ToCharArray();
					// IsInputValid has ensured equal lengths, so WordLetters[i] is in range for
					// every i in the bull loop.
					char[] WordLetters = CurrentWord.ToLower().ToCharArray();

					int i;

					for( i = 0; i < TryLetters.Length; i++ )
					{
						// A bull is the same letter at the same position.
						if (TryLetters[i] == WordLetters[i]) 
						{
							Bull += 1;

							//delink the characters so that they wont be cows too
							TryLetters[i] = '^';
							// Different marks on each side keep the two marked positions from
							// matching each other in the cow pass.
							WordLetters[i] = '~';
						}
					}

					//compare for cows
					for( i = 0; i < TryLetters.Length; i++ )
					{
						// Each word letter answers at most one guess letter, so word TEAR and
						// guess TREE give 1 bull and 2 cows, since only one E matches the one E.
						for(int j = 0; j < WordLetters.Length; j++ )
						{
							// Example: word LOOP and guess POOL give 2 bulls for the middle O's;
							// then P and L each find their letter elsewhere, giving 2 cows.
							if (TryLetters[i] == WordLetters[j])
							{
								Cow += 1;

								//delink the word letter so that it wont be a cow again
								WordLetters[j] = '~';
								// Stopping at the first match keeps one guess letter from being
								// counted against several word letters.
								break;
							}
						}
					}

					// The row is added before any win or loss message, so the final guess is
					// visible in the grid while the message shows.
					Score.CurrentRow currentRow = ScoreDataSet.Current.NewCurrentRow();
					currentRow.Tries = NbrOfTries;
					currentRow.Word = TypedWord;
					currentRow.Bulls = Bull;
					currentRow.Cows = Cow;
					ScoreDataSet.Current.Rows.Add(currentRow);

					// The win check comes first, so a full match on the tenth try counts as a win,
					// not a loss.
					if (Bull == CurrentWord.Length) 
					{
						Won();
					}
					else if (NbrOfTries == MaxTries) 
					{
						Lost();
					}
				}
			}
		}

		private void ExitMenuItem_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void NewMenuItem_Click(object sender, System.EventArgs e)
		{
			NewGame();
		}

		private void HowToPlayMenuItem_Click(object sender, System.EventArgs e)
		{
			Help help = new Help();
			help.ShowDialog();
		}

		private void AboutMenuItem_Click(object sender, System.EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
		}

		private void TimeElapsedTimer_Tick(object sender, EventArgs e)
		{
            // Shows the Hours, Minutes and Seconds parts as two digits each; 75 seconds reads
            // 00:01:15.
            TimeSpan howLong = DateTime.Now.Subtract( StartTime );
            TimeElapsedPanel.Text = string.Format( TimeElapsedDisplay,
                howLong.Hours.ToString("00"), howLong.Minutes.ToString("00"), howLong.Seconds.ToString("00"));
        }

		/// <summary>
		/// This timer's SynchronizingObject is the form, so this runs on the UI thread and may set
		/// Opacity. Once opacity reaches zero, Close runs again and the Closing handler lets it
		/// through.
		/// </summary>
		private void FadeOutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			Opacity = Opacity - FadeOutStep;
			if (Opacity <= 0.0) Close();
		}

		private void CaBMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The first close request starts the fade and is cancelled; a close goes through only
			// once opacity has reached zero.
			if (Opacity > 0.0)
			{
				FadeOutTimer.Enabled = true;
				e.Cancel = true;
			}
		}
		#endregion
	}
}
