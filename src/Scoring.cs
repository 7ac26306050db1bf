using System;

namespace PocketDice
{
	/// <summary>
	/// Returns what the five dice would score in one box, or 0 where they do not qualify.
	/// </summary>
	public delegate int ScoringHandler(SingleDie[] dice);

	/// <summary>
	/// The scoring rule of every box with a handler. The upper bonus is frmMain's.
	/// </summary>
	public class Scoring
	{
		private static int SumOf(SingleDie[] dice, int face) {
			int sum = 0;
			for (int i=0; i<dice.Length; i++)
				if (dice[i].Value == face) sum += face;
			return sum;
		}

		private static int Total(SingleDie[] dice) {
			int sum = 0;
			for (int i=0; i<dice.Length; i++)
				sum += dice[i].Value;
			return sum;
		}

		/// <summary>
		/// How many dice show each face; index 0 is unused.
		/// </summary>
		private static int[] FaceCounts(SingleDie[] dice) {
			int[] counts = new int[7];
			for (int i=0; i<dice.Length; i++)
				counts[dice[i].Value]++;
			return counts;
		}

		private static int MostOfAKind(SingleDie[] dice) {
			int most = 0;
			foreach (int count in FaceCounts(dice))
				most = Math.Max(most, count);
			return most;
		}

		private static bool IsRed(SingleDie die) {
			return die.Suit == DieSuit.Heart || die.Suit == DieSuit.Diamond;
		}

		private static int SumOfColour(SingleDie[] dice, bool red) {
			int sum = 0;
			for (int i=0; i<dice.Length; i++)
				if (IsRed(dice[i]) == red) sum += dice[i].Value;
			return sum;
		}

		private static bool IsFlush(SingleDie[] dice) {
			for (int i=1; i<dice.Length; i++)
				if (dice[i].Suit != dice[0].Suit) return false;
			return true;
		}

		/// <summary>
		/// 1-2-3-4-5 or 2-3-4-5-6: two to five once each, and an ace or a six.
		/// </summary>
		private static bool IsStraight(SingleDie[] dice) {
			int[] counts = FaceCounts(dice);
			for (int face=2; face<=5; face++)
				if (counts[face] != 1) return false;
			return counts[1] == 1 || counts[6] == 1;
		}

		public static int ScoreAces(SingleDie[] dice) { return SumOf(dice, 1); }
		public static int ScoreTwos(SingleDie[] dice) { return SumOf(dice, 2); }
		public static int ScoreThrees(SingleDie[] dice) { return SumOf(dice, 3); }
		public static int ScoreFours(SingleDie[] dice) { return SumOf(dice, 4); }
		public static int ScoreFives(SingleDie[] dice) { return SumOf(dice, 5); }
		public static int ScoreSixes(SingleDie[] dice) { return SumOf(dice, 6); }

		public static int ScoreReds(SingleDie[] dice) { return SumOfColour(dice, true); }
		public static int ScoreBlacks(SingleDie[] dice) { return SumOfColour(dice, false); }

		public static int Score3OfAKind(SingleDie[] dice) {
			return MostOfAKind(dice) >= 3 ? Total(dice) : 0;
		}

		public static int Score4OfAKind(SingleDie[] dice) {
			return MostOfAKind(dice) >= 4 ? Total(dice) : 0;
		}

		/// <summary>
		/// Three of one number and two of another; five alike is no full house.
		/// </summary>
		public static int ScoreFullHouse(SingleDie[] dice) {
			int[] counts = FaceCounts(dice);
			return Array.IndexOf(counts, 3) >= 0 && Array.IndexOf(counts, 2) >= 0 ? 25 : 0;
		}

		public static int ScoreFlush(SingleDie[] dice) {
			return IsFlush(dice) ? 30 : 0;
		}

		public static int ScoreStraight(SingleDie[] dice) {
			return IsStraight(dice) ? 40 : 0;
		}

		public static int ScoreChance(SingleDie[] dice) {
			return Total(dice);
		}

		public static int Score5OfAKind(SingleDie[] dice) {
			return MostOfAKind(dice) == 5 ? 50 : 0;
		}

		public static int ScoreStraightFlush(SingleDie[] dice) {
			return IsStraight(dice) && IsFlush(dice) ? 100 : 0;
		}
	}
}
