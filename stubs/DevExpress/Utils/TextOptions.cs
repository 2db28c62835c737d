// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.Utils
{
    public partial class TextOptions
    {
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        WordWrap wordWrap;
        Trimming trimming;
        HKeyPrefix hotkeyPrefix;

        public event System.EventHandler Changed;
        void OnChanged() { var h = Changed; if (h != null) h(this, System.EventArgs.Empty); }

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; OnChanged(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; OnChanged(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }
        public Trimming Trimming { get { return trimming; } set { trimming = value; OnChanged(); } }
        public HKeyPrefix HotkeyPrefix { get { return hotkeyPrefix; } set { hotkeyPrefix = value; OnChanged(); } }

        public void Assign(TextOptions source)
        {
            if (source == null) return;
            HAlignment = source.HAlignment; VAlignment = source.VAlignment; WordWrap = source.WordWrap; Trimming = source.Trimming; HotkeyPrefix = source.HotkeyPrefix;
        }

        public void Reset() { HAlignment = HorzAlignment.Default; VAlignment = VertAlignment.Default; WordWrap = WordWrap.Default; Trimming = Trimming.Default; HotkeyPrefix = HKeyPrefix.Default; }

        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap == WordWrap.NoWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            // Only the two ellipsis trimmings are mapped here, and HotkeyPrefix is not applied;
            // DevExpress maps the other trimmings and the hotkey prefix too.
            if (Trimming == Trimming.EllipsisCharacter) f.Trimming = StringTrimming.EllipsisCharacter;
            else if (Trimming == Trimming.EllipsisWord) f.Trimming = StringTrimming.EllipsisWord;
            return f;
        }

        public System.Windows.Forms.HorizontalAlignment ToHorizontalAlignment()
        {
            return HAlignment == HorzAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center : HAlignment == HorzAlignment.Far ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
        }
    }
}
