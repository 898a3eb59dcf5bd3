/*
 * A Windows Forms button that paints itself without the standard border. It fills the client area
 * with BackColor, then draws its text and image using a brush whose colour depends on a hover
 * flag. The mouse enter and leave overrides set that flag and then force a repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace BorderlessButton
{
    public class BorderlessButton : System.Windows.Forms.Button
    {
        [Category("Appearance"), Description("Replaces ForeColor OnMouseEnter")]
        public Color HoverColor
        {
            get { return _hoverColor; }
            set { this._hoverColor = value; }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // Filling the whole client rectangle after base.OnPaint covers everything the standard
            // button drew, including its border.
            Brush brush = new System.Drawing.SolidBrush(this.BackColor);
            e.Graphics.FillRectangle(brush, this.ClientRectangle);
            brush.Dispose();
            if (_hover)
                brush = new System.Drawing.SolidBrush(HoverColor);
            else
                brush = new System.Drawing.SolidBrush(this.ForeColor);
            // Text and image use fixed offsets, ignoring TextAlign and ImageAlign. The image is
            // drawn last, so it covers any overlap with the text.
            if (Text != null)
                e.Graphics.DrawString(Text, Font, brush, 16, 5);
            if (Image != null)
                e.Graphics.DrawImage(Image, 0, 4);
            brush.Dispose();
        }

        private bool _hover;
        private Color _hoverColor;

        public BorderlessButton()
        {
            this.HoverColor = Color.FromArgb(102, 153, 255);
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            // The flag is set before Refresh, so the immediate repaint picks HoverColor for the
            // text.
            _hover = true;
            base.OnMouseEnter(e);
            this.Refresh();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            _hover = false;
            base.OnMouseLeave(e);
            this.Refresh();
        }
    }
}
