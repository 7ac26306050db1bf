/*
 * A small modal prompt whose public label and text box let the caller set the question and read
 * the typed text after ShowDialog returns. It turns the soft input panel on when it loads and off
 * as it closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace PocketDice
{
	public class frmInputBox : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label lblPrompt;
		public System.Windows.Forms.TextBox txtValue;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnOK;

		public frmInputBox()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInputBox));
			this.lblPrompt = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(8, 8);
			this.lblPrompt.Size = new System.Drawing.Size(224, 40);
			this.lblPrompt.Text = "Enter a value:";
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(8, 56);
			this.txtValue.Size = new System.Drawing.Size(224, 22);
			this.txtValue.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(160, 88);
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmInputBox
			// 
			this.ClientSize = new System.Drawing.Size(240, 120);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.lblPrompt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "Input";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmInputBox_Closing);
			this.Load += new System.EventHandler(this.frmInputBox_Load);
		}

		private void frmInputBox_Load(object sender, System.EventArgs e)
		{
			// Focus goes to the text box, so input panel keystrokes land there.
			txtValue.Focus();
			inputPanel1.Enabled = true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmInputBox_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing fires however the form is closed, including through the OK button, so the
			// panel is turned off on every exit.
			inputPanel1.Enabled = false;
		}
	}
}
