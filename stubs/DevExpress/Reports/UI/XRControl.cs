// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public partial class XRControl : System.ComponentModel.Component
    {
        Font _font; Color? _fore, _back, _borderColor; PaddingInfo? _padding; TextAlignment? _align; BorderSide? _borders; float? _borderWidth; BorderDashStyle? _dash;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
            ExpressionBindings = new ExpressionBindingCollection();
            DataBindings = new XRBindingCollection();
            // StylePriority is created, but no appearance getter below reads it; in DevExpress it
            // decides whether a control's own value or its style's value is used.
            StylePriority = new StylePriority();
            Visible = true;
            Text = "";
        }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public object Tag { get; set; }
        public XRControlCollection Controls { get; private set; }
        public ExpressionBindingCollection ExpressionBindings { get; private set; }
        public XRBindingCollection DataBindings { get; private set; }
        public StylePriority StylePriority { get; private set; }
        public XRControl Parent { get; internal set; }
        public bool Visible { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
        public bool AutoWidth { get; set; }
        public bool KeepTogether { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }
        public string TextFormatString { get; set; }
        public ProcessDuplicatesMode ProcessDuplicatesMode { get; set; }

        public PointFloat LocationFloat { get; set; }
        public virtual SizeF SizeF { get; set; }
        public PointF LocationF { get { return new PointF(LocationFloat.X, LocationFloat.Y); } set { LocationFloat = new PointFloat(value.X, value.Y); } }
        public Point Location { get { return Point.Round(LocationF); } set { LocationF = value; } }
        public Size Size { get { return Size.Round(SizeF); } set { SizeF = value; } }
        public virtual float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public virtual float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
        public int Height { get { return (int)Math.Round(HeightF); } set { HeightF = value; } }
        public int Width { get { return (int)Math.Round(WidthF); } set { WidthF = value; } }
        public float LeftF { get { return LocationFloat.X; } set { LocationFloat = new PointFloat(value, LocationFloat.Y); } }
        public float TopF { get { return LocationFloat.Y; } set { LocationFloat = new PointFloat(LocationFloat.X, value); } }
        public int Left { get { return (int)LeftF; } set { LeftF = value; } }
        public int Top { get { return (int)TopF; } set { TopF = value; } }

        public virtual Font Font { get { return _font ?? (Parent != null ? Parent.Font : DefaultFont); } set { _font = value; } }
        public virtual Color ForeColor { get { return _fore ?? (Parent != null ? Parent.ForeColor : Color.Black); } set { _fore = value; } }
        public virtual Color BackColor { get { return _back ?? (Parent != null ? Parent.BackColor : Color.Transparent); } set { _back = value; } }
        public virtual Color BorderColor { get { return _borderColor ?? (Parent != null ? Parent.BorderColor : Color.Black); } set { _borderColor = value; } }
        public virtual PaddingInfo Padding { get { return _padding ?? (Parent != null ? Parent.Padding : new PaddingInfo(0, 0, 0, 0, 100f)); } set { _padding = value; } }
        public virtual TextAlignment TextAlignment { get { return _align ?? (Parent != null ? Parent.TextAlignment : TextAlignment.TopLeft); } set { _align = value; } }
        public virtual BorderSide Borders { get { return _borders ?? (Parent != null && InheritsBorders ? Parent.Borders : BorderSide.None); } set { _borders = value; } }
        public virtual float BorderWidth { get { return _borderWidth ?? (Parent != null ? Parent.BorderWidth : 1f); } set { _borderWidth = value; } }
        public virtual BorderDashStyle BorderDashStyle { get { return _dash ?? (Parent != null ? Parent.BorderDashStyle : BorderDashStyle.Solid); } set { _dash = value; } }
        internal virtual bool InheritsBorders { get { return false; } }
        internal static readonly Font DefaultFont = new Font("Arial", 9.75f);

        public Band Band { get { XRControl c = this; while (c != null && !(c is Band)) c = c.Parent; return (Band)c; } }
        public XtraReportBase Report { get { XRControl c = Parent; while (c != null && !(c is XtraReportBase)) c = c.Parent; return (XtraReportBase)c; } }
        public XtraReport RootReport { get { XRControl c = this; XtraReport r = null; while (c != null) { if (c is XtraReport) r = (XtraReport)c; c = c.Parent; } return r; } }

        public event PrintEventHandler BeforePrint;
        public event PrintOnPageEventHandler PrintOnPage;

        protected internal virtual void OnBeforePrint(PrintEventArgs e) { if (BeforePrint != null) BeforePrint(this, e); }
        protected internal virtual void OnPrintOnPage(PrintOnPageEventArgs e) { if (PrintOnPage != null) PrintOnPage(this, e); }

        public XRControl FindControl(string name, bool ignoreCase)
        {
            foreach (XRControl c in Children)
            {
                if (string.Equals(c.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return c;
                XRControl r = c.FindControl(name, ignoreCase);
                if (r != null) return r;
            }
            return null;
        }

        public IEnumerable<T> AllControls<T>() where T : XRControl
        {
            foreach (XRControl c in Children)
            {
                if (c is T) yield return (T)c;
                foreach (T d in c.AllControls<T>()) yield return d;
            }
        }

        internal virtual IEnumerable<XRControl> Children { get { return Controls; } }

    }
}
