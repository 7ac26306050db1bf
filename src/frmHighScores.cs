/*
 * Lists the shared Data table's high scores in a three-column list view and lets the player clear
 * them after a confirmation. frmMain passes its own Data object, so clearing here changes the
 * records it later saves. The optional index marks the row to select, such as the rank returned by
 * StoreHighScore.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketDice
{
	public class frmHighScores : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listScores;
		private System.Windows.Forms.ColumnHeader cName;
		private System.Windows.Forms.ColumnHeader cScore;
		private System.Windows.Forms.ColumnHeader cDate;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnOK;

		private Data _data;
		/// <summary>
		/// -1 means no row is highlighted.
		/// </summary>
		private int _indexHighlight = -1;

		public frmHighScores(Data data)
		{
			InitializeComponent();

			_data = data;
		}

		public frmHighScores(Data data, int indexHighlight) : this(data) {
			_indexHighlight = indexHighlight;
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmHighScores));
			this.listScores = new System.Windows.Forms.ListView();
			this.cName = new System.Windows.Forms.ColumnHeader();
			this.cScore = new System.Windows.Forms.ColumnHeader();
			this.cDate = new System.Windows.Forms.ColumnHeader();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			// 
			// listScores
			// 
			this.listScores.Columns.Add(this.cName);
			this.listScores.Columns.Add(this.cScore);
			this.listScores.Columns.Add(this.cDate);
			this.listScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listScores.Location = new System.Drawing.Point(8, 8);
			this.listScores.Size = new System.Drawing.Size(224, 184);
			this.listScores.View = System.Windows.Forms.View.Details;
			// 
			// cName
			// 
			this.cName.Text = "Name";
			this.cName.Width = 90;
			// 
			// cScore
			// 
			this.cScore.Text = "Score";
			this.cScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.cScore.Width = 54;
			// 
			// cDate
			// 
			this.cDate.Text = "Date";
			this.cDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.cDate.Width = 78;
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(16, 208);
			this.btnClear.Size = new System.Drawing.Size(96, 24);
			this.btnClear.Text = "Clear Scores...";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(168, 208);
			this.btnOK.Size = new System.Drawing.Size(56, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmHighScores
			// 
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.listScores);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "High Scores";
			this.Load += new System.EventHandler(this.frmHighScores_Load);
		}
		private void frmHighScores_Load(object sender, System.EventArgs e)
		{
			for (int i=0; i<_data.HighScores.Length; i++) 
				if (_data.HighScores[i].Score != -1) {
					ListViewItem item = new ListViewItem(new string[] { _data.HighScores[i].Name, _data.HighScores[i].Score.ToString(), _data.HighScores[i].Date.ToShortDateString()});
					listScores.Items.Insert(listScores.Items.Count, item);
					// A row is selected when its table index equals the highlighted rank.
					if (i == _indexHighlight) listScores.Items[i].Selected = true;
				}
			}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to clear all high scores?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK) {
				// Clears the records in memory only; they reach the file when the main form closes
				// and calls Save.
				_data.ClearHighScores();
				listScores.Items.Clear();
			}
		}
	}
}
