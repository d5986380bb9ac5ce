// Stands in for the MdiTabControl library: a strip of tab headers, each showing the Form it holds.
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MdiTabControl
{
	public class TabControl : Control
	{
		public enum Weight { Soft, Medium, Strong }

		public SmoothingMode SmoothingMode;
		public Weight TabBorderEnhanceWeight;
		public TabPageCollection TabPages;
		private FlowLayoutPanel strip = new FlowLayoutPanel();
		private Panel body = new Panel();
		private Form selected;

		public TabControl()
		{
			this.TabPages = new TabPageCollection(this);
			this.strip.Dock = DockStyle.Top;
			this.strip.Height = 26;
			this.body.Dock = DockStyle.Fill;
			this.Controls.Add(this.body);
			this.Controls.Add(this.strip);
		}

		public Form SelectedForm
		{
			get { return this.selected; }
			set
			{
				this.selected = value;
				value.Show();
				value.BringToFront();
			}
		}

		/// <summary>
		/// Each added form becomes the shown one. Nothing here removes a header or a page when its
		/// form closes, whereas the library drops the tab together with its form.
		/// </summary>
		internal void AddPage(TabPage page)
		{
			Form form = page.Form;
			Button header = new Button();
			header.AutoSize = true;
			header.Text = form.Text;
			header.Click += delegate { this.SelectedForm = form; };
			form.TextChanged += delegate { header.Text = form.Text; };
			form.TopLevel = false;
			form.FormBorderStyle = FormBorderStyle.None;
			form.Dock = DockStyle.Fill;
			this.body.Controls.Add(form);
			this.strip.Controls.Add(header);
			this.SelectedForm = form;
			this.BringToFront();
		}
	}

	public class TabPage
	{
		public Form Form;
	}

	public class TabPageCollection
	{
		private TabControl owner;
		private List<TabPage> pages = new List<TabPage>();

		internal TabPageCollection(TabControl owner)
		{
			this.owner = owner;
		}

		public int Count { get { return this.pages.Count; } }

		public TabPage this[int index] { get { return this.pages[index]; } }

		public TabPage Add(Form form)
		{
			TabPage page = new TabPage();
			page.Form = form;
			this.pages.Add(page);
			this.owner.AddPage(page);
			return page;
		}
	}
}
