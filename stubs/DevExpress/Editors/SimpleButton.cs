// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    // A Windows Forms Button carrying the DevExpress appearance and image settings.
    public partial class SimpleButton : Button, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        UserLookAndFeel lookAndFeel;
        ImageLocation imageLocation;

        public SimpleButton()
        {
            appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed += (s, e) => ApplyImage();
            UseVisualStyleBackColor = true;
        }

        public new AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); TabStop = value; } }
        /// <summary>
        /// The tooltip text always goes to ToolTipController.DefaultController, even when the
        /// ToolTipController property has been set. In DevExpress, an assigned controller is the
        /// one that shows the button's tooltip.
        /// </summary>
        public string ToolTip { get { return toolTipText; } set { toolTipText = value; ToolTipController.DefaultController.SetToolTip(this, value); } }
        string toolTipText;
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTipTitle { get; set; }

        public new Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public ImageLocation ImageLocation { get { return imageLocation; } set { imageLocation = value; ImageOptions.Location = value; ApplyImage(); } }

        void ApplyAppearance()
        {
            if (appearance.Options.UseFont) Font = appearance.Font;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) { BackColor = appearance.BackColor; UseVisualStyleBackColor = false; }
            TextAlign = appearance.TextOptions.HAlignment == HorzAlignment.Near ? ContentAlignment.MiddleLeft : appearance.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
        }

        void ApplyImage()
        {
            base.Image = ImageOptions.ResolveImage();
            var loc = ImageOptions.Location;
            if (loc == ImageLocation.MiddleCenter) { ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; }
            else if (loc == ImageLocation.TopCenter) { ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; }
            else if (loc == ImageLocation.MiddleRight) { ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; }
            else if (base.Image != null) { ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; }
        }

        protected override void OnCreateControl() { base.OnCreateControl(); ApplyImage(); }

        public void BeginInit() { }
        public void EndInit() { }
    }

}
