// Stands in for the DividerPanel control library (DividerPanel.Divider): a separator line with a
// caption, with the properties the forms' designers set (DisplayText, TextColour, TextSide,
// TextFont, Border3DStyle).
using System.Drawing;
using System.Windows.Forms;

namespace DividerPanel
{
    /// <summary>A 3-D line with its text on one side.</summary>
    public class Divider : Control
    {
        private string _displayText = "";
        private Color _textColour = SystemColors.ControlText;
        private DockStyle _textSide = DockStyle.Left;
        private Font _textFont;
        private Border3DStyle _border3DStyle = Border3DStyle.Etched;

        public Divider()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
        }

        /// <summary>The text shown beside the line.</summary>
        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value ?? ""; Invalidate(); }
        }

        public Color TextColour
        {
            get { return _textColour; }
            set { _textColour = value; Invalidate(); }
        }

        /// <summary>Where the text stands: Left/Right beside the line, Top/Bottom above/below it.</summary>
        public DockStyle TextSide
        {
            get { return _textSide; }
            set { _textSide = value; Invalidate(); }
        }

        public Font TextFont
        {
            get { return _textFont ?? Font; }
            set { _textFont = value; Invalidate(); }
        }

        public Border3DStyle Border3DStyle
        {
            get { return _border3DStyle; }
            set { _border3DStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            Font font = TextFont;
            Size text = _displayText.Length == 0 ? Size.Empty : TextRenderer.MeasureText(g, _displayText, font);
            const int gap = 4;
            Rectangle line;
            Rectangle textBox;
            switch (_textSide)
            {
                case DockStyle.Top:
                    textBox = new Rectangle(r.Left, r.Top, r.Width, text.Height);
                    line = new Rectangle(r.Left, textBox.Bottom + (r.Bottom - textBox.Bottom) / 2 - 1, r.Width, 2);
                    break;
                case DockStyle.Bottom:
                    textBox = new Rectangle(r.Left, r.Bottom - text.Height, r.Width, text.Height);
                    line = new Rectangle(r.Left, (textBox.Top - r.Top) / 2 - 1, r.Width, 2);
                    break;
                case DockStyle.Right:
                    textBox = new Rectangle(r.Right - text.Width, r.Top, text.Width, r.Height);
                    line = new Rectangle(r.Left, r.Top + r.Height / 2 - 1, System.Math.Max(0, textBox.Left - gap - r.Left), 2);
                    break;
                case DockStyle.Left:
                    textBox = new Rectangle(r.Left, r.Top, text.Width, r.Height);
                    line = new Rectangle(textBox.Right + (text.Width > 0 ? gap : 0), r.Top + r.Height / 2 - 1, System.Math.Max(0, r.Right - textBox.Right - gap), 2);
                    break;
                default:
                    textBox = new Rectangle(r.Left + (r.Width - text.Width) / 2, r.Top, text.Width, r.Height);
                    line = new Rectangle(r.Left, r.Top + r.Height / 2 - 1, r.Width, 2);
                    break;
            }
            if (line.Width > 0 && line.Height > 0)
                ControlPaint.DrawBorder3D(g, line, _border3DStyle, Border3DSide.Top | Border3DSide.Bottom);
            if (text.Width > 0)
            {
                if (_textSide == DockStyle.Fill || _textSide == DockStyle.None)
                    using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, textBox);
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;
                if (_textSide == DockStyle.Right) flags |= TextFormatFlags.Right;
                TextRenderer.DrawText(g, _displayText, font, textBox, _textColour, flags);
            }
        }
    }
}
