using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PocketDice.Tests
{
	/// <summary>
	/// What lives in the install folder: the high scores and the help page.
	/// </summary>
	public class InstallFolderTests
	{
		public InstallFolderTests() {
			FormAccess.EnsureInstallFolder();
		}

		private static Data DataWith(params int[] scores) {
			Data data = new Data();
			data.ClearHighScores();
			foreach (int score in scores)
				data.StoreHighScore(score, "player " + score);
			return data;
		}

		[Fact]
		public void HighScoreRules() {
			// A stored score comes back sorted from the saved file.
			DataWith(50, 120, 80).Save();
			HighScoreRecord[] read = new Data().HighScores;
			Assert.Equal(new int[] { 120, 80, 50, -1 }, new int[] { read[0].Score, read[1].Score, read[2].Score, read[3].Score });
			Assert.Equal("player 80", read[1].Name);
			Assert.Equal(DateTime.Today, read[1].Date);

			// A name beyond ASCII reads back as it was typed.
			Data accented = DataWith();
			accented.StoreHighScore(90, "José");
			accented.Save();
			Assert.Equal("José", new Data().HighScores[0].Name);

			// Only beating the lowest of ten full slots counts.
			Data full = DataWith(100, 110, 120, 130, 140, 150, 160, 170, 180, 190);
			Assert.False(full.IsNewHighScore(100));
			Assert.True(full.IsNewHighScore(101));

			// A cleared list saves and reads back as ten empty slots.
			full.ClearHighScores();
			full.Save();
			read = new Data().HighScores;
			Assert.Equal(10, read.Length);
			foreach (HighScoreRecord record in read)
				Assert.Equal(-1, record.Score);
		}

		[Fact]
		public void HighScoresListsTheScoresAndSelectsTheGivenRow() {
			frmHighScores form = new frmHighScores(DataWith(50, 120, 80), 1);
			form.Show();
			ListView list = FormAccess.Field<ListView>(form, "listScores");
			Assert.Equal(3, list.Items.Count);
			Assert.Equal("player 80", list.Items[1].Text);
			Assert.True(list.Items[1].Selected);
			Assert.False(list.Items[0].Selected);
			form.Close();
		}

		[Fact]
		public void HelpHandsThePageToXdgOpen() {
			string bin = Path.Combine(Path.GetTempPath(), "pocketdice-xdg-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(bin);
			string opened = Path.Combine(bin, "opened");
			string script = Path.Combine(bin, "xdg-open");
			File.WriteAllText(script, "#!/bin/sh\nprintf '%s' \"$1\" > \"" + opened + "\"\n");
			Process.Start("chmod", "+x " + script).WaitForExit();

			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
			try {
				Launcher.OpenWebPage(@"\Program Files\PocketDice\help.html");
			}
			finally {
				Environment.SetEnvironmentVariable("PATH", path);
			}

			for (int wait=0; wait<100 && !File.Exists(opened); wait++)
				Thread.Sleep(100);
			Thread.Sleep(100);
			Assert.Equal("/Program Files/PocketDice/help.html", File.ReadAllText(opened));
			Directory.Delete(bin, true);
		}
	}
}
