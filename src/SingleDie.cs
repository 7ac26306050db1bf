using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketDice
{
	public enum DieSuit { Heart, Diamond, Spade, Club }

	/// <summary>
	/// One of the five dice: a face value of 1 to 6 and a suit. Clicking a rolled die holds it
	/// through the next rolls; clicking it again frees it.
	/// </summary>
	public class SingleDie : Control
	{
		// Shared by all dice, so that dice made at the same moment do not roll alike.
		private static Random _random = new Random();
		private static Font _font = new Font("Tahoma", 12F, FontStyle.Bold);

		private DiceImages _images;
		private int _value = 0;		// 0 marks a blank die
		private DieSuit _suit = DieSuit.Heart;
		private bool _held = false;

		public int Value {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}

		public DieSuit Suit {
			get {
				return _suit;
			}
			set {
				_suit = value;
			}
		}

		public SingleDie(DiceImages images, int left, int top, int width, int height)
		{
			_images = images;
			this.Bounds = new Rectangle(left, top, width, height);
		}

		/// <summary>
		/// A held die keeps its value and suit.
		/// </summary>
		public void Roll() {
			if (_held) return;
			_value = _random.Next(1, 7);
			_suit = (DieSuit)_random.Next(4);
			Invalidate();
		}

		public void SetBlank() {
			_value = 0;
			_held = false;
			Invalidate();
		}

		protected override void OnClick(EventArgs e) {
			// A blank die ignores clicks.
			if (_value != 0) {
				_held = !_held;
				Invalidate();
			}
			base.OnClick(e);
		}

		private Bitmap FaceImage() {
			switch (_suit) {
				case DieSuit.Heart: return _held ? _images.Heart_Selected : _images.Heart;
				case DieSuit.Diamond: return _held ? _images.Diamond_Selected : _images.Diamond;
				case DieSuit.Spade: return _held ? _images.Spade_Selected : _images.Spade;
				default: return _held ? _images.Club_Selected : _images.Club;
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			// A blank die shows only its background.
			if (_value != 0) {
				e.Graphics.DrawImage(FaceImage(), this.ClientRectangle);

				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(_value.ToString(), _font, Brushes.Black, this.ClientRectangle, format);
			}
			base.OnPaint(e);
		}
	}
}
