/*
 * Shows a fixed-size about dialog with the application icon and name, and fills the version label
 * at load time from the running assembly; the OK button closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace PocketDice
{
	/// <summary>
	/// Show info about this application
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pbIcon;
		private System.Windows.Forms.Label lblApplication;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblBy;
		private System.Windows.Forms.Button btnOK;

		public frmAbout()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.lblApplication = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblBy = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			// 
			// pbIcon
			// 
			this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbIcon.Image")));
			this.pbIcon.Location = new System.Drawing.Point(24, 24);
			this.pbIcon.Size = new System.Drawing.Size(32, 32);
			// 
			// lblApplication
			// 
			this.lblApplication.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblApplication.Location = new System.Drawing.Point(64, 32);
			this.lblApplication.Size = new System.Drawing.Size(160, 16);
			this.lblApplication.Text = "PocketDice";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(64, 64);
			this.lblVersion.Size = new System.Drawing.Size(160, 16);
			// 
			// lblBy
			// 
			this.lblBy.Location = new System.Drawing.Point(64, 88);
			this.lblBy.Size = new System.Drawing.Size(160, 40);
			this.lblBy.Text = "by Sam Porter";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(64, 200);
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmAbout
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(240, 240);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblBy);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblApplication);
			this.Controls.Add(this.pbIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "About...";
			this.Load += new System.EventHandler(this.frmAbout_Load);
		}

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			// The version comes from the running assembly, so the label follows whatever version
			// the build carries.
			lblVersion.Text = "version " + thisExe.GetName().Version;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
