/*
 * Paints the panel background in one of three ways, chosen by ColorSchema: the normal panel
 * painting, no painting at all, or a linear gradient between BackColor and SecondColor that fills
 * the whole control. Each property setter stores its value and calls Invalidate, so the next
 * OnPaint picks up the change.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace CustomControls
{
    public class CustomPanel : Panel
    {
        /// <summary>
        /// Chooses the branch in OnPaint. Normal and Transparent are handled on their own, and any
        /// other value draws the gradient.
        /// </summary>
        private ColorSchema m_colorSchema = ColorSchema.Normal;
        private LinearGradientMode m_linearGradientMode = LinearGradientMode.ForwardDiagonal;
        /// <summary>
        /// When true the gradient runs from BackColor to SecondColor; when false the two end
        /// colours are swapped.
        /// </summary>
        private bool m_colorOrder = true;
        private Color m_secondColor = Color.White;

        [DefaultValue("Normal"), RefreshProperties(RefreshProperties.Repaint)]
        public ColorSchema ColorSchema
        {
            get { return m_colorSchema; }
            set
            {
                m_colorSchema = value;
                Invalidate();
            }
        }

        [DefaultValue("ForwardDiagonal"), RefreshProperties(RefreshProperties.Repaint)]
        public LinearGradientMode LinearGradientMode
        {
            get { return m_linearGradientMode; }
            set
            {
                m_linearGradientMode = value;
                Invalidate();
            }
        }

        [DefaultValue("true"), RefreshProperties(RefreshProperties.Repaint)]
        public bool ColorOrder
        {
            get { return m_colorOrder; }
            set
            {
                m_colorOrder = value;
                Invalidate();
            }
        }

        [DefaultValue("true"), RefreshProperties(RefreshProperties.Repaint)]
        public Color SecondColor
        {
            get { return m_secondColor; }
            set
            {
                m_secondColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Transparent returns without calling base.OnPaint, so neither a background nor any
            // Paint event handlers run.
            if (m_colorSchema == ColorSchema.Normal)
                base.OnPaint(e);
            else if (m_colorSchema == ColorSchema.Transparent)
                return;
            else
            {
                // A zero-sized control skips painting, because a LinearGradientBrush cannot be
                // built over an empty rectangle.
                if (this.Width > 0 && this.Height > 0)
                {
                    Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);
                    LinearGradientBrush cListManualPart = null;

                    if (m_colorOrder)
                        cListManualPart = new LinearGradientBrush(rec, this.BackColor, m_secondColor, m_linearGradientMode);
                    else
                        cListManualPart = new LinearGradientBrush(rec, m_secondColor, this.BackColor, m_linearGradientMode);
                    
                    // The brush is disposed right after the fill. base.OnPaint runs afterwards, so
                    // Paint handlers draw on top of the gradient.
                    e.Graphics.FillRectangle(cListManualPart, rec);
                    cListManualPart.Dispose();
                    base.OnPaint(e);
                }
            }
        }
    }
}
