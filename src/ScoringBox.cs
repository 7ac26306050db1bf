using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketDice
{
	/// <summary>
	/// NotScoring: no value shown. Scoring: the box offers what its handler gives for the dice.
	/// Locked: the score is taken and stays until a new game.
	/// </summary>
	public enum ScoringBoxState { NotScoring, Scoring, Locked }

	public class PocketDiceEventArgs : EventArgs
	{
	}

	public delegate void PocketDiceEventHandler(object sender, PocketDiceEventArgs e);

	/// <summary>
	/// One box of the score card. A click on a box that offers a score takes it.
	/// </summary>
	public class ScoringBox : Control
	{
		private ScoringHandler _handler;
		private ScoringBoxState _state = ScoringBoxState.NotScoring;
		private int _scoreValue = 0;

		public event PocketDiceEventHandler ScoreClick;

		public ScoringBoxState State {
			get {
				return _state;
			}
			set {
				_state = value;
			}
		}

		public int ScoreValue {
			get {
				return _scoreValue;
			}
			set {
				_scoreValue = value;
			}
		}

		/// <summary>
		/// handler is null for the bonus box, which frmMain awards itself.
		/// </summary>
		public ScoringBox(string name, int left, int top, int width, int height, ScoringHandler handler)
		{
			this.Text = name;
			this.Bounds = new Rectangle(left, top, width, height);
			_handler = handler;
		}

		/// <summary>
		/// A Locked box and the bonus box stay as they are.
		/// </summary>
		public void SetScoring(SingleDie[] dice) {
			if (_handler == null || _state == ScoringBoxState.Locked) return;
			_scoreValue = _handler(dice);
			_state = ScoringBoxState.Scoring;
			Invalidate();
		}

		/// <summary>
		/// A value that was only offered goes back to 0, so frmMain's bonus sum counts taken
		/// scores alone.
		/// </summary>
		public void SetNotScoring() {
			if (_state == ScoringBoxState.Locked) return;
			_state = ScoringBoxState.NotScoring;
			_scoreValue = 0;
			Invalidate();
		}

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			// An offer of 0 is taken too, as a scratch.
			if (_state != ScoringBoxState.Scoring) return;
			_state = ScoringBoxState.Locked;
			Invalidate();
			if (ScoreClick != null) ScoreClick(this, new PocketDiceEventArgs());
		}

		protected override void OnPaint(PaintEventArgs e) {
			Rectangle bounds = this.ClientRectangle;
			Color textColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, bounds.Width - 1, bounds.Height - 1);

			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			using (Brush brush = new SolidBrush(textColor))
				e.Graphics.DrawString(this.Text, this.Font, brush, bounds, format);

			// The offer is drawn in blue, a taken score in the text colour.
			if (_state != ScoringBoxState.NotScoring) {
				format.Alignment = StringAlignment.Far;
				using (Brush brush = new SolidBrush(_state == ScoringBoxState.Scoring ? Color.Blue : textColor))
					e.Graphics.DrawString(_scoreValue.ToString(), this.Font, brush, bounds, format);
			}
			base.OnPaint(e);
		}
	}
}
