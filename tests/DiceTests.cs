using System;
using Xunit;

namespace PocketDice.Tests
{
	public class DiceTests
	{
		private static bool ChangesOverRolls(SingleDie die) {
			int value = die.Value;
			DieSuit suit = die.Suit;
			for (int r=0; r<20; r++) {
				die.Roll();
				if (die.Value != value || die.Suit != suit) return true;
			}
			return false;
		}

		[Fact]
		public void RollHoldAndBlank() {
			DiceImages images = new DiceImages();
			SingleDie[] dice = new SingleDie[5];
			for (int i=0; i<dice.Length; i++)
				dice[i] = new SingleDie(images, 20 + 36 * i, 230, 32, 32);

			foreach (SingleDie die in dice) {
				die.Roll();
				Assert.InRange(die.Value, 1, 6);
				Assert.True(Enum.IsDefined(typeof(DieSuit), die.Suit));
			}

			// A held die keeps value and suit; a free one does not stay fixed.
			FormAccess.Click(dice[0]);
			int value = dice[0].Value;
			DieSuit suit = dice[0].Suit;
			Assert.True(ChangesOverRolls(dice[1]));
			for (int r=0; r<20; r++) {
				dice[0].Roll();
				Assert.Equal(value, dice[0].Value);
				Assert.Equal(suit, dice[0].Suit);
			}

			// SetBlank frees it, and a click on a blank die holds nothing.
			dice[0].SetBlank();
			Assert.Equal(0, dice[0].Value);
			FormAccess.Click(dice[0]);
			Assert.True(ChangesOverRolls(dice[0]));
		}
	}
}
