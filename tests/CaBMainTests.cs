using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRAVOLIN.Games.CowsAndBulls.Tests
{
	/// <summary>
	/// Plays the main window as Main starts it: shown, so that its Load starts game 1. Modal
	/// dialogs are closed from a timer while the call that opened them waits.
	/// </summary>
	public class CaBMainTests : IDisposable
	{
		private CaBMain main;

		public CaBMainTests()
		{
			main = new CaBMain();
			main.Show();
		}

		public void Dispose()
		{
			main.Dispose();
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private T Field<T>(string name)
		{
			return (T)typeof(CaBMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
		}

		private Score.CurrentDataTable Meadow
		{
			get { return Field<Score>("ScoreDataSet").Current; }
		}

		private void SetWord(string word)
		{
			typeof(CaBMain).GetField("CurrentWord", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, word);
		}

		/// <summary>
		/// Runs open and returns the dialog that it showed, once closed, or null if none showed.
		/// </summary>
		private Form CloseDialog(MethodInvoker open)
		{
			Form dialog = null;
			Timer closer = new Timer();
			closer.Interval = 100;
			closer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form != main && form.Visible)
					{
						dialog = form;
						closer.Stop();
						form.Close();
						return;
					}
				}
			};
			closer.Start();
			open();
			closer.Dispose();
			return dialog;
		}

		/// <summary>
		/// Runs open and returns the text of the message box that it showed, or null.
		/// </summary>
		private string Message(MethodInvoker open)
		{
			Form message = CloseDialog(open);
			return message == null ? null : Field<string>(message, "msgbox_text");
		}

		/// <summary>
		/// Types the word and presses Try; returns the message shown, or null.
		/// </summary>
		private string Try(string word)
		{
			Field<TextBox>("WordInputTextbox").Text = word;
			return Message(Field<Button>("OKButton").PerformClick);
		}

		/// <summary>
		/// Lives in the tests' assembly, which embeds no word list, so its Load finds none.
		/// </summary>
		private class CaBMainWithoutWordList : CaBMain
		{
		}

		[Fact]
		public void StartShowsGameOneWithAWordFromTheList()
		{
			Assert.Equal("Cows 'n Bulls 1.0", main.Text);
			Assert.Equal("Game #1", Field<StatusBarPanel>("GameNumberPanel").Text);
			string word = Field<string>("CurrentWord");
			Assert.Equal(4, word.Length);
			Assert.True(Field<ArrayList>("LocalDictionary").Contains(word));
		}

		[Fact]
		public void StartWithoutTheWordListShowsTheErrorAndNewGameTriesAgain()
		{
			main.Dispose();
			main = new CaBMainWithoutWordList();
			Assert.StartsWith("Error retrieving from Resources.", Message(main.Show));
			Assert.False(Field<Button>("OKButton").Enabled);

			Assert.StartsWith("Error retrieving from Resources.", Message(Field<MenuItem>("NewMenuItem").PerformClick));
			Assert.False(Field<TextBox>("WordInputTextbox").Enabled);
		}

		[Fact]
		public void TriesAreScoredUntilWonAndNewGameClears()
		{
			SetWord("TEAR");

			Assert.Null(Try("TREE"));
			Assert.Equal(new object[] { 1, "TREE", 1, 2 }, Meadow.Rows[0].ItemArray);

			Assert.Equal("Congratulations, you won!", Try("TEAR"));
			Assert.Equal(new object[] { 2, "TEAR", 4, 0 }, Meadow.Rows[1].ItemArray);
			Assert.False(Field<Button>("OKButton").Enabled);

			Field<MenuItem>("NewMenuItem").PerformClick();
			Assert.Equal(0, Meadow.Rows.Count);
			Assert.Equal("Game #2", Field<StatusBarPanel>("GameNumberPanel").Text);
			Assert.True(Field<Button>("OKButton").Enabled);

			// One guess letter makes one cow, however many of it the word holds.
			SetWord("TREE");
			Assert.Null(Try("TEAR"));
			Assert.Equal(new object[] { 1, "TEAR", 1, 2 }, Meadow.Rows[0].ItemArray);
		}

		[Fact]
		public void RefusedWordsUseNoTry()
		{
			SetWord("TEAR");
			Assert.Null(Try("TREE"));

			Assert.Equal("Please enter a 4 letter word", Try(""));
			Assert.Equal("Please enter a 4 letter word", Try("TRE"));
			Assert.StartsWith("Sorry, this word does not appear in my dictionary.", Try("QQQQ"));
			Assert.StartsWith("You have already tried this word once.", Try("TREE"));
			Assert.Equal(1, Meadow.Rows.Count);
			Assert.Equal(1, Field<int>("NbrOfTries"));
		}

		[Fact]
		public void TenthWrongTryLoses()
		{
			SetWord("TEAR");
			foreach (string word in new string[] { "BEAR", "DEAR", "FEAR", "GEAR", "HEAR", "NEAR", "REAR", "WEAR", "YEAR" })
			{
				Assert.Null(Try(word));
			}
			Assert.Equal("Sorry, you lose! Better luck next time!\nThe word is TEAR", Try("TREE"));
			Assert.Equal(10, Meadow.Rows.Count);
			Assert.False(Field<TextBox>("WordInputTextbox").Enabled);
		}

		[Fact]
		public void HelpAndAboutOpenFromTheMenu()
		{
			Form help = CloseDialog(Field<MenuItem>("HowToPlayMenuItem").PerformClick);
			Assert.Contains("a bull is a right letter in the right place", Field<TextBox>(help, "HowToPlayTextBox").Text);
			Assert.NotNull(Field<PictureBox>(help, "LogoPicture").Image);

			Form about = CloseDialog(Field<MenuItem>("AboutMenuItem").PerformClick);
			Assert.Contains("without warranty", Field<TextBox>(about, "LicenseTextBox").Text);
			Assert.NotNull(Field<PictureBox>(about, "LogoPicture").Image);
			Assert.Equal("Version 1.0  (Build 1.0.0.0)", Field<Label>(about, "BuildLabel").Text);
		}
	}
}
