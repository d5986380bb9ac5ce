namespace sqlbuilder
{
	partial class Form9
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.button1.Location = new System.Drawing.Point(60, 30);
			this.button1.Size = new System.Drawing.Size(180, 30);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.ClientSize = new System.Drawing.Size(300, 90);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.Form9_Load);
			this.ResumeLayout(false);
		}

		public System.Windows.Forms.Button button1;
	}
}
