/*
 * Checks each Scoring rule against hand-made dice: every InlineData row names a rule, five face
 * values, five suit letters and the expected score, and the theory binds the named method as a
 * ScoringHandler before calling it on those dice.
 */
using System;
using Xunit;

namespace PocketDice.Tests
{
	public class ScoringTests
	{
		/// <summary>
		/// Shared by every die the rows build.
		/// </summary>
		private static readonly DiceImages Images = new DiceImages();

		/// <summary>
		/// values: five numbers; suits: five letters of H, D, S, C.
		/// </summary>
		private static SingleDie[] Dice(string values, string suits) {
			string[] numbers = values.Split(' ');
			SingleDie[] dice = new SingleDie[5];
			for (int i=0; i<dice.Length; i++) {
				dice[i] = new SingleDie(Images, 0, 0, 32, 32);
				dice[i].Value = int.Parse(numbers[i]);
				// A letter maps by its place in "HDSC", the same order as DieSuit: H is Heart, D
				// Diamond, S Spade, C Club.
				dice[i].Suit = (DieSuit)"HDSC".IndexOf(suits[i]);
			}
			return dice;
		}

		/// <summary>
		/// Worked case: 1 2 3 4 5 on H D S C H puts 1, 2 and 5 on red suits, so reds score 8 and
		/// blacks 3 + 4 = 7; five 5s give a face count of 5 with no count of 3 or 2, so no full
		/// house.
		/// </summary>
		[Theory]
		[InlineData("ScoreAces", "1 1 2 3 1", "HHHHH", 3)]
		[InlineData("ScoreAces", "2 3 4 5 6", "HHHHH", 0)]
		[InlineData("ScoreTwos", "2 2 1 3 4", "HHHHH", 4)]
		[InlineData("ScoreThrees", "3 3 3 1 2", "HHHHH", 9)]
		[InlineData("ScoreFours", "4 1 2 3 5", "HHHHH", 4)]
		[InlineData("ScoreFives", "5 5 1 2 3", "HHHHH", 10)]
		[InlineData("ScoreSixes", "6 6 6 6 1", "HHHHH", 24)]
		[InlineData("ScoreReds", "1 2 3 4 5", "HDSCH", 8)]
		[InlineData("ScoreReds", "1 2 3 4 5", "SSCCS", 0)]
		[InlineData("ScoreBlacks", "1 2 3 4 5", "HDSCH", 7)]
		[InlineData("ScoreBlacks", "1 2 3 4 5", "HHDDH", 0)]
		[InlineData("Score3OfAKind", "3 3 3 1 2", "HHHHH", 12)]
		[InlineData("Score3OfAKind", "3 3 1 2 4", "HHHHH", 0)]
		[InlineData("Score4OfAKind", "4 4 4 4 2", "HHHHH", 18)]
		[InlineData("Score4OfAKind", "4 4 4 1 2", "HHHHH", 0)]
		[InlineData("ScoreFullHouse", "2 2 3 3 3", "HHHHH", 25)]
		[InlineData("ScoreFullHouse", "5 5 5 5 5", "HHHHH", 0)]
		[InlineData("ScoreFlush", "1 3 5 2 6", "SSSSS", 30)]
		[InlineData("ScoreFlush", "1 3 5 2 6", "SSSSC", 0)]
		[InlineData("ScoreStraight", "3 1 4 2 5", "HDSCH", 40)]
		[InlineData("ScoreStraight", "6 2 4 3 5", "HDSCH", 40)]
		[InlineData("ScoreStraight", "1 2 3 4 6", "HDSCH", 0)]
		[InlineData("ScoreChance", "1 2 3 4 6", "HDSCH", 16)]
		[InlineData("Score5OfAKind", "5 5 5 5 5", "HDSCH", 50)]
		[InlineData("Score5OfAKind", "5 5 5 5 4", "HDSCH", 0)]
		[InlineData("ScoreStraightFlush", "1 2 3 4 5", "DDDDD", 100)]
		[InlineData("ScoreStraightFlush", "1 2 3 4 5", "DDDDH", 0)]
		[InlineData("ScoreStraightFlush", "1 2 3 4 6", "DDDDD", 0)]
		public void BoxScoresItsRule(string rule, string values, string suits, int expected) {
			// Joined as frmMain.SetupScoringBoxes joins them.
			ScoringHandler handler = (ScoringHandler)Delegate.CreateDelegate(typeof(ScoringHandler), typeof(Scoring).GetMethod(rule));
			// A rule name that matches no public Scoring method leaves nothing to bind, so such a
			// row fails before any score is compared.
			Assert.Equal(expected, handler(Dice(values, suits)));
		}
	}
}
