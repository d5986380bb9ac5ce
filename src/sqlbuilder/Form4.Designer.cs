namespace sqlbuilder
{
	partial class Form4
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
			this.label1 = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.listBox1.Location = new System.Drawing.Point(10, 28);
			this.listBox1.Size = new System.Drawing.Size(360, 108);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 148);
			this.textBox1.Location = new System.Drawing.Point(150, 145);
			this.textBox1.Size = new System.Drawing.Size(220, 20);
			this.button1.Location = new System.Drawing.Point(295, 175);
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.label3.Location = new System.Drawing.Point(10, 208);
			this.label3.Size = new System.Drawing.Size(360, 60);
			this.ClientSize = new System.Drawing.Size(380, 275);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.Form4_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label3;
	}
}
