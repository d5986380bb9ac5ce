// Stands in for the CSkin library (CCWin): the skinned form and MessageBoxEx, without skin drawing.
using System.Windows.Forms;

namespace CCWin
{
    public class Skin_Metro : Form
    {
        public bool ShowDrawIcon { get; set; }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState { Normal }

    public enum RoundStyle { None, All }
}
