using System;
using System.Drawing;
using System.Windows.Forms;

namespace SqlBuilder.Code
{
    public static class Loading
    {
        /// <summary>
        /// Covers the owner with a loading layer while the action runs on the UI thread.
        /// </summary>
        public static void ShowLayer(Form owner, Action action)
        {
            Label layer = new Label();
            layer.Text = "加载中...";
            layer.TextAlign = ContentAlignment.MiddleCenter;
            layer.BackColor = Color.White;
            layer.Bounds = owner.ClientRectangle;
            owner.Controls.Add(layer);
            layer.BringToFront();
            layer.Refresh();
            try
            {
                action();
            }
            finally
            {
                owner.Controls.Remove(layer);
                layer.Dispose();
            }
        }
    }
}
