/*
 * Drives the main window as a player would: each test gets a fresh frmMain, shown in the
 * constructor and closed in Dispose, reads its private boxes, dice, roll button and score label
 * through FormAccess, and clicks them directly. RollKnown fixes the dice faces so the box offers
 * can be predicted; the suits stay random. The tests check that taking a box locks it and blanks
 * the dice, that only taken upper scores count towards the 35 bonus, that a new game resets the
 * card, and that About shows the assembly version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PocketDice.Tests
{
	public class MainFormTests : IDisposable
	{
		private frmMain _form;
		private ScoringBox[] _boxes;
		private SingleDie[] _dice;
		private Button _roll;

		public MainFormTests() {
			// Without the install folder, Data shows a blocking message box that would stall the
			// test.
			FormAccess.EnsureInstallFolder();
			_form = new frmMain();
			_form.Show();
			_boxes = FormAccess.Field<ScoringBox[]>(_form, "_scoringBoxes");
			_dice = FormAccess.Field<SingleDie[]>(_form, "_dice");
			_roll = FormAccess.Field<Button>(_form, "_btnRoll");
		}

		public void Dispose() {
			_form.Close();
			_form.Dispose();
		}

		private string ScoreLine() {
			return FormAccess.Field<Label>(_form, "lblScore").Text;
		}

		/// <summary>
		/// Rolls, sets the dice to the given values, holds them all and rolls again, so the boxes
		/// offer what these dice score.
		/// </summary>
		private void RollKnown(params int[] values) {
			// Each die click below toggles its hold, so the dice must not be held beforehand; the
			// second roll keeps the held values and sets the offers.
			_roll.PerformClick();
			for (int i=0; i<_dice.Length; i++) {
				_dice[i].Value = values[i];
				FormAccess.Click(_dice[i]);
			}
			_roll.PerformClick();
		}

		[Fact]
		public void LoadBuildsBoxesAndDiceInsideTheWindow() {
			Rectangle client = _form.ClientRectangle;
			Assert.Equal(17, _boxes.Length);
			Assert.Equal(5, _dice.Length);
			foreach (Control c in new Control[] { _boxes[0], _boxes[16], _dice[0], _dice[4], _roll })
				Assert.True(client.Contains(c.Bounds), c.Text + " lies outside the window");
			Assert.Equal("Score:  0", ScoreLine());
		}

		[Fact]
		public void TakingABoxLocksItsOfferAndEndsTheTurn() {
			_roll.PerformClick();
			Assert.Equal(ScoringBoxState.Scoring, _boxes[14].State);
			int offered = _boxes[14].ScoreValue;

			FormAccess.Click(_boxes[14]);
			Assert.Equal(ScoringBoxState.Locked, _boxes[14].State);
			Assert.Equal(offered, _boxes[14].ScoreValue);
			Assert.Equal("Score:  " + offered, ScoreLine());
			Assert.Equal(ScoringBoxState.NotScoring, _boxes[0].State);
			Assert.Equal(0, _dice[0].Value);

			// A locked box ignores clicks and keeps its value through the next rolls.
			RollKnown(1, 1, 1, 1, 1);
			FormAccess.Click(_boxes[14]);
			Assert.Equal(ScoringBoxState.Locked, _boxes[14].State);
			Assert.Equal(offered, _boxes[14].ScoreValue);
			Assert.Equal(ScoringBoxState.Scoring, _boxes[0].State);
			// Box 0 offers five aces at 1 each: 5.
			Assert.Equal(5, _boxes[0].ScoreValue);
		}

		[Fact]
		public void UpperBoxesReachingSixtyThreeEarnTheBonus() {
			int[] taken = { 3, 6, 9, 12, 15 };
			for (int i=0; i<taken.Length; i++) {
				// Locked directly, these count as taken (3 + 6 + 9 + 12 + 15 = 45), and SetScoring
				// leaves them alone.
				_boxes[i].State = ScoringBoxState.Locked;
				_boxes[i].ScoreValue = taken[i];
			}

			// Sixes only offers 30 here: an offer does not count towards the bonus.
			RollKnown(6, 6, 6, 6, 6);
			FormAccess.Click(_boxes[14]);
			Assert.Equal(ScoringBoxState.NotScoring, _boxes[6].State);
			// 75 is the taken 45 plus box 14's 30; the sixes offer went back to 0, so the upper
			// sum stays 45.
			Assert.Equal("Score:  75", ScoreLine());

			RollKnown(6, 6, 6, 6, 6);
			FormAccess.Click(_boxes[5]);
			Assert.Equal(ScoringBoxState.Locked, _boxes[6].State);
			Assert.Equal(35, _boxes[6].ScoreValue);
			// Taking sixes makes the upper sum 45 + 30 = 75, at least 63, so the bonus box locks
			// at 35: 75 + 30 + 35 = 140.
			Assert.Equal("Score:  140", ScoreLine());
		}

		[Fact]
		public void NewGameUnlocksEveryBox() {
			_roll.PerformClick();
			FormAccess.Click(_boxes[14]);

			FormAccess.Field<MenuItem>(_form, "miNewGame").PerformClick();
			foreach (ScoringBox box in _boxes) {
				Assert.Equal(ScoringBoxState.NotScoring, box.State);
				Assert.Equal(0, box.ScoreValue);
			}
			Assert.Equal("Score:  0", ScoreLine());
			Assert.True(_roll.Enabled);
		}

		[Fact]
		public void AboutShowsTheAssemblyVersion() {
			frmAbout about = new frmAbout();
			about.Show();
			Assert.Equal("version " + typeof(frmAbout).Assembly.GetName().Version, FormAccess.Field<Label>(about, "lblVersion").Text);
			about.Close();
		}
	}
}
