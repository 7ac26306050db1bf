/*
 * Runs the dice game: five dice, a roll button allowing three rolls per turn, and seventeen
 * scoring boxes in two columns, with the running score above them. In each turn btnRoll_Click
 * rolls every die and hands the dice to each box. HandleScoreClick, raised when the player picks a
 * box, then clears the dice, awards the bonus, totals the locked boxes and resets the roll count.
 * When every box other than the bonus is locked, EndGame asks for a name if the total is a new
 * high score and shows the table. The high-score Data is loaded when the form loads and saved when
 * it closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PocketDice
{
	/// <summary>
	/// PocketDice main form
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		#region Main Form Constants

		/// <summary>
		/// Index of the bonus box; the six boxes before it are the ones the bonus is summed from.
		/// </summary>
		const int kDICE_BONUS = 6;
		const int kNUM_SCORINGBOXES = 17;

		#endregion

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem miNewGame;
		private System.Windows.Forms.MenuItem miOptions;
		private System.Windows.Forms.MenuItem miHighScores;
		private System.Windows.Forms.MenuItem miHelp;
		private System.Windows.Forms.MenuItem miSeparator;
		private System.Windows.Forms.MenuItem miAbout;

		private ScoringBox[] _scoringBoxes;
		private SingleDie[] _dice;
		private Button _btnRoll;
		private Label _lblRollCount;
		private int _rollCount = 0;
		private Data _data;
		private Label lblScore;
		private int _totalScore = 0;
		/// <summary>
		/// Created when the form is constructed, before Load builds the dice that share it.
		/// </summary>
		private DiceImages _diceImages = new DiceImages();

		#region Main Form Displays / Initializations

		public frmMain()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.miNewGame = new System.Windows.Forms.MenuItem();
			this.miOptions = new System.Windows.Forms.MenuItem();
			this.miHighScores = new System.Windows.Forms.MenuItem();
			this.miHelp = new System.Windows.Forms.MenuItem();
			this.miSeparator = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.lblScore = new System.Windows.Forms.Label();

			this.mainMenu1.MenuItems.Add(this.miNewGame);
			this.mainMenu1.MenuItems.Add(this.miOptions);
			// 
			// miNewGame
			// 
			this.miNewGame.Text = "New Game";
			this.miNewGame.Click += new System.EventHandler(this.miNewGame_Click);
			// 
			// miOptions
			// 
			this.miOptions.MenuItems.Add(this.miHighScores);
			this.miOptions.MenuItems.Add(this.miHelp);
			this.miOptions.MenuItems.Add(this.miSeparator);
			this.miOptions.MenuItems.Add(this.miAbout);
			this.miOptions.Text = "Options";
			// 
			// miHighScores
			// 
			this.miHighScores.Text = "High Scores...";
			this.miHighScores.Click += new System.EventHandler(this.miHighScores_Click);
			// 
			// miHelp
			// 
			this.miHelp.Text = "Help...";
			this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
			// 
			// miSeparator
			// 
			this.miSeparator.Text = "-";
			// 
			// miAbout
			// 
			this.miAbout.Text = "About PocketDice...";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// lblScore
			// 
			this.lblScore.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblScore.Location = new System.Drawing.Point(8, 3);
			this.lblScore.Size = new System.Drawing.Size(224, 16);
			// 
			// frmMain
			// 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lblScore);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Text = "PocketDice ";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
		}
		#endregion
		
		static void Main() 
		{
			Application.Run(new frmMain());
		}

		#region Main Form Helper Functions

		private void SetupScoringBoxes() {
			int top;

			// Boxes start 4 pixels under the score label, and each row is 22 pixels below the
			// last: 20 high plus a 2-pixel gap.
			top = lblScore.Bottom + 4;

			_scoringBoxes = new ScoringBox[kNUM_SCORINGBOXES];

			_scoringBoxes[0] = new ScoringBox("Aces", 10, top, 100, 20, new ScoringHandler(Scoring.ScoreAces));
			_scoringBoxes[1] = new ScoringBox("Twos", 10, top + 22, 100, 20, new ScoringHandler(Scoring.ScoreTwos));
			_scoringBoxes[2] = new ScoringBox("Threes", 10, top + 44, 100, 20, new ScoringHandler(Scoring.ScoreThrees));
			_scoringBoxes[3] = new ScoringBox("Fours", 10, top + 66, 100, 20, new ScoringHandler(Scoring.ScoreFours));
			_scoringBoxes[4] = new ScoringBox("Fives", 10, top + 88, 100, 20, new ScoringHandler(Scoring.ScoreFives));
			_scoringBoxes[5] = new ScoringBox("Sixes", 10, top + 110, 100, 20, new ScoringHandler(Scoring.ScoreSixes));
			// The bonus box gets no scoring handler; only HandleScoreClick sets its value.
			_scoringBoxes[kDICE_BONUS] = new ScoringBox("Bonus", 10, top + 132, 100, 20, null);
			_scoringBoxes[7] = new ScoringBox("Reds", 10, top + 154, 100, 20, new ScoringHandler(Scoring.ScoreReds));
			_scoringBoxes[8] = new ScoringBox("Blacks", 10, top + 176, 100, 20, new ScoringHandler(Scoring.ScoreBlacks));

			_scoringBoxes[9] = new ScoringBox("3 of a Kind", 114, top, 120, 20, new ScoringHandler(Scoring.Score3OfAKind));
			_scoringBoxes[10] = new ScoringBox("4 of a Kind", 114, top + 22, 120, 20, new ScoringHandler(Scoring.Score4OfAKind));
			_scoringBoxes[11] = new ScoringBox("Full House", 114, top + 44, 120, 20, new ScoringHandler(Scoring.ScoreFullHouse));
			_scoringBoxes[12] = new ScoringBox("Flush", 114, top + 66, 120, 20, new ScoringHandler(Scoring.ScoreFlush));
			_scoringBoxes[13] = new ScoringBox("Straight", 114, top + 88, 120, 20, new ScoringHandler(Scoring.ScoreStraight));
			_scoringBoxes[14] = new ScoringBox("Chance", 114, top + 110, 120, 20, new ScoringHandler(Scoring.ScoreChance));
			// The right column skips the row at offset 132, so its last two boxes line up with
			// Reds and Blacks on the left.
			_scoringBoxes[15] = new ScoringBox("5 of a Kind", 114, top + 154, 120, 20, new ScoringHandler(Scoring.Score5OfAKind));
			_scoringBoxes[16] = new ScoringBox("Str. Flush", 114, top + 176, 120, 20, new ScoringHandler(Scoring.ScoreStraightFlush));

			for (int i=0; i<_scoringBoxes.Length; i++) {
				_scoringBoxes[i].ScoreClick += new PocketDiceEventHandler(HandleScoreClick);
				this.Controls.Add(_scoringBoxes[i]);
			}

		}
		private void SetupDice() {
			_btnRoll = new Button();
			_btnRoll.Text = "Roll";
			_btnRoll.Width = 30;
			_btnRoll.Height = 16;
			_btnRoll.Left = 200;
			_btnRoll.Top = 230;
			_btnRoll.Click += new EventHandler(btnRoll_Click);
			this.Controls.Add(_btnRoll);

			_lblRollCount = new Label();
			_lblRollCount.Text = "";
			_lblRollCount.Width = 44;
			_lblRollCount.Height = 16;
			_lblRollCount.Left = _btnRoll.Left + 4;
			_lblRollCount.Top = _btnRoll.Bottom + 4;
			this.Controls.Add(_lblRollCount);

			_dice = new SingleDie[5];
			for (int i=0; i<_dice.Length; i++) {
				// Dice are 32 wide and start 36 pixels apart; the fifth die starts at 20 + 36*4 =
				// 164.
				_dice[i] = new SingleDie(_diceImages, 20 + 36 * i, 230, 32, 32);
				this.Controls.Add(_dice[i]);
			}
		}

		private void InitializeDice() {
			for (int i=0; i<_dice.Length;i++)
				_dice[i].SetBlank();
		}

		private void InitializeScoringBoxes() {
			// The bonus box stays disabled until HandleScoreClick enables it when the bonus is
			// earned.
			_scoringBoxes[kDICE_BONUS].Enabled = false;
			for (int i=0; i<_scoringBoxes.Length; i++) {
				_scoringBoxes[i].State = ScoringBoxState.NotScoring;
				_scoringBoxes[i].ScoreValue = 0;
				_scoringBoxes[i].Invalidate();
			}
		}
		#endregion

		#region Form Load / Close Events

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// Data is loaded before the game starts, so it exists for EndGame and for Save on
			// closing.
			_data = new Data();

			SetupScoringBoxes();
			SetupDice();

			// Needs the boxes and dice created by the two calls above.
			StartNewGame();
		}

		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			_data.Save();
		}
		#endregion

		#region Button / Click Events

		private void btnRoll_Click(object sender, System.EventArgs e)
		{
			_rollCount++;
			// The third roll disables the button until a box is scored.
			if (_rollCount >= 3) _btnRoll.Enabled = false;

			string str = "";
			switch (_rollCount) {
				case 1: 
					str = "*";
					break;
				case 2:
					str = "**";
					break;
				case 3:
					str = "***";
					break;
			}
			_lblRollCount.Text = str;

			for (int i=0; i<_dice.Length; i++)
				_dice[i].Roll();

			this.Refresh();  // this fixes a rendering problem -- a call to Invalidate() doesn't render the die correctly

			// Every box is handed the current dice, including boxes already used; what each does
			// with them is up to ScoringBox.
			for (int i=0; i<_scoringBoxes.Length; i++)
				_scoringBoxes[i].SetScoring(_dice);
		}
		private void UpdateTotalScore() {
			int score = 0;
			for (int i=0; i<_scoringBoxes.Length; i++) {
				if (_scoringBoxes[i].State == ScoringBoxState.Locked) 
					score += _scoringBoxes[i].ScoreValue;
			}
			lblScore.Text = String.Format("Score:  {0}", score);
			_totalScore = score;
		}


		private void HandleScoreClick(object sender, PocketDiceEventArgs e)
		{
			// All boxes leave the scoring state once one is chosen.
			for (int i=0; i<_scoringBoxes.Length; i++)
				_scoringBoxes[i].SetNotScoring();

			// reset the dice area
			for (int i=0; i<_dice.Length; i++)
				_dice[i].SetBlank();

			// calculate the bonus
			int bonus = 0;
			for (int i=0; i<kDICE_BONUS; i++)
				bonus += _scoringBoxes[i].ScoreValue;

			// 63 is reached, for example, by three of each number: 3+6+9+12+15+18. The check runs
			// on every score click and sets the same 35 each time.
			if (bonus >= 63) {
				_scoringBoxes[kDICE_BONUS].ScoreValue = 35;
				_scoringBoxes[kDICE_BONUS].State = ScoringBoxState.Locked;
				_scoringBoxes[kDICE_BONUS].Enabled = true;
			}
			
			// update total score
			UpdateTotalScore();

			// update roll count
			_rollCount = 0;
			// Re-enables the button even when the third roll had disabled it.
			_btnRoll.Enabled = true;
			_lblRollCount.Text = "";

			// check for end of game
			if (CheckForEndGame()) EndGame();
		}

		#endregion

		#region Game Logic Functions

		private void StartNewGame() {
			InitializeScoringBoxes();
			InitializeDice();
			
			_btnRoll.Enabled = true;
			_rollCount = 0;
			_lblRollCount.Text = "";
			UpdateTotalScore();
		}

		private bool CheckForEndGame() {
			for (int i=0; i<_scoringBoxes.Length; i++)
				if (i != kDICE_BONUS && _scoringBoxes[i].State != ScoringBoxState.Locked)
					return false;

			return true;
		}
		
		private void EndGame() {
			lblScore.Text += " - - Game Over";
			InitializeDice();
			_btnRoll.Enabled = false;

			// The name prompt appears only when the total beats the lowest stored score.
			if (_data.IsNewHighScore(_totalScore)) {
				string msg = "Congratulations - you have a new high score.  Enter your name:";
				frmInputBox f = new frmInputBox();
				f.lblPrompt.Text = msg;
				Point location = f.Location;
				// Moves the prompt 50 pixels down from its default location.
				location.Offset(0, 50);
				f.Location = location;
				f.ShowDialog();

				// ShowDialog has returned by now, so this is the text the player confirmed.
				string playerName = f.txtValue.Text;
				// The returned rank selects the new row in the table shown next.
				int index = _data.StoreHighScore(_totalScore, playerName);
				
				frmHighScores f2 = new frmHighScores(_data, index);
				f2.ShowDialog();
			}
		}
		#endregion

		#region Menu Click Events

		private void miNewGame_Click(object sender, System.EventArgs e)
		{
			StartNewGame();
		}

		private void miHighScores_Click(object sender, System.EventArgs e)
		{
			frmHighScores f = new frmHighScores(_data);
			f.ShowDialog();
		}

		private void miHelp_Click(object sender, System.EventArgs e)
		{
			try {
				// Opens the help page from the program folder; any failure is shown in a message
				// box instead of being thrown.
				Launcher.OpenWebPage(@"\Program Files\PocketDice\help.html");
			}
			catch (Exception ex){
				MessageBox.Show(string.Format("There has been an error displaying online help.\n\n{0}", ex.ToString()), "Help Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout f = new frmAbout();
			f.ShowDialog();
		}
	}
	#endregion
}
