using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// The OOVMessageBox push button. The designer gives it white text on a white back colour in
    /// flat style, so it paints its own darker face with its Text centred in ForeColor.
    /// </summary>
    public class OOVButton : System.Windows.Forms.Button
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle face = this.ClientRectangle;
            LinearGradientBrush brush = new LinearGradientBrush(face, Color.FromArgb(0, 118, 186), Color.FromArgb(0, 72, 128), LinearGradientMode.Vertical);
            try
            {
                e.Graphics.FillRectangle(brush, face);
            }
            finally
            {
                brush.Dispose();
            }
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, face, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
