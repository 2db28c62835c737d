// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    // One button at the right of a ButtonEdit; Kind tells the glyph, Caption the text.
    public partial class EditorButton
    {
        bool visible = true, enabled = true;
        string caption = "";
        ButtonPredefines kind;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; }
        /// <summary>
        /// The imageAlignment argument is ignored in this stub, while DevExpress applies it to the
        /// button image.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
        {
            this.kind = kind; this.caption = caption ?? ""; Width = width; this.enabled = enabled; this.visible = visible; IsLeft = isLeft; Image = image;
        }
        /// <summary>
        /// The appearance argument is dropped here; DevExpress copies it into the button's
        /// Appearance.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image, AppearanceObject appearance, string toolTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageAlignment, image) { ToolTip = toolTip; }
        /// <summary>
        /// Here the appearance argument is ignored as well; DevExpress applies it to the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageAlignment, image) { Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip; }
        /// <summary>
        /// imageLocation and the four appearance arguments are ignored in this stub; DevExpress
        /// uses them for the image position and the normal, hovered, pressed and disabled looks.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft, HorzAlignment.Center, image) { Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, appearanceHovered, appearancePressed, appearanceDisabled, toolTip, tag, superTip, toolTipAnchor) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft, HorzAlignment.Center, imageOptions == null ? null : imageOptions.Image)
        {
            if (imageOptions != null) ImageOptions.Assign(imageOptions);
            Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }
        public EditorButton(object tag, ButtonPredefines kind) : this(kind) { Tag = tag; }

        public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public bool IsDefaultButton { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; OnChanged(); } }
        public EditorButtonCollection Collection { get; internal set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

        internal event EventHandler Changed;
        void OnChanged() { var h = Changed; if (h != null) h(this, EventArgs.Empty); if (Collection != null) Collection.RaiseChanged(); }

        // The text shown on the button face.
        public string GetDisplayText()
        {
            if (!string.IsNullOrEmpty(caption)) return caption;
            switch (kind)
            {
                case ButtonPredefines.Close: return "x";
                case ButtonPredefines.Ok: return "OK";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Delete: return "x";
                case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: case ButtonPredefines.SpinDown: return "\u25BC";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B2";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "\u25C4";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "\u25BA";
                case ButtonPredefines.Search: return "?";
                case ButtonPredefines.Redo: return "\u21B7";
                case ButtonPredefines.Undo: return "\u21B6";
                default: return "";
            }
        }
    }
}
