// Stands in for the CSkin library's SkinTextBox: a panel holding a real TextBox (SkinTxt) that the text properties go to.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class WaterTextBox : TextBox
    {
        public string WaterText { get; set; }
        public Color WaterColor { get; set; }
    }

    public class SkinTextBox : Panel
    {
        public WaterTextBox SkinTxt = new WaterTextBox();

        public SkinTextBox()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.SkinTxt);
        }

        public override string Text { get { return this.SkinTxt.Text; } set { this.SkinTxt.Text = value; } }
        public string[] Lines { get { return this.SkinTxt.Lines; } set { this.SkinTxt.Lines = value; } }
        public bool Multiline { get { return this.SkinTxt.Multiline; } set { this.SkinTxt.Multiline = value; } }
        public bool ReadOnly { get { return this.SkinTxt.ReadOnly; } set { this.SkinTxt.ReadOnly = value; } }
        public ScrollBars ScrollBars { get { return this.SkinTxt.ScrollBars; } set { this.SkinTxt.ScrollBars = value; } }
        public bool WordWrap { get { return this.SkinTxt.WordWrap; } set { this.SkinTxt.WordWrap = value; } }
        public int MaxLength { get { return this.SkinTxt.MaxLength; } set { this.SkinTxt.MaxLength = value; } }
        public HorizontalAlignment TextAlign { get { return this.SkinTxt.TextAlign; } set { this.SkinTxt.TextAlign = value; } }
        /// <summary>
        /// These members only hold their values and never reach SkinTxt. No hint text or password
        /// masking appears, unlike CSkin's SkinTextBox, which shows its water text and masks the
        /// input.
        /// </summary>
        public string WaterText { get; set; }
        public Color WaterColor { get; set; }
        public Image Icon { get; set; }
        public bool IconIsButton { get; set; }
        public ControlState IconMouseState { get; set; }
        public ControlState MouseState { get; set; }
        public char IsPasswordChat { get; set; }
        public bool IsSystemPasswordChar { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }
}
