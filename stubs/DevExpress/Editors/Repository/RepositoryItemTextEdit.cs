// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        CharacterCasing characterCasing;
        char passwordChar;
        bool useSystemPasswordChar;

        public RepositoryItemTextEdit() { Mask = new MaskProperties(); Mask.Changed += (s, e) => OnPropertiesChanged(); }

        public override string EditorTypeName { get { return "TextEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new TextEdit(); }

        public MaskProperties Mask { get; private set; }
        public bool UseMaskAsDisplayFormat { get { return Mask.UseMaskAsDisplayFormat; } set { Mask.UseMaskAsDisplayFormat = value; } }
        DevExpress.Data.Mask.Internal.MaskSettings maskSettings;
        public DevExpress.Data.Mask.Internal.MaskSettings MaskSettings { get { return maskSettings ?? (maskSettings = new DevExpress.Data.Mask.Internal.MaskSettings<MaskType>(Mask)); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public bool HideSelection { get; set; } = true;
        public string NullValuePrompt { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public bool AutoSize { get; set; }
        TextEditStyles textEditStyle;
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        // With a numeric/date mask used as display format, the mask formats the value; otherwise DisplayFormat does.
        protected override string GetValueText(DevExpress.Utils.FormatInfo format, object editValue)
        {
            if ((format == null || format == DisplayFormat) && Mask.UseMaskAsDisplayFormat && (Mask.IsNumeric || Mask.IsDateTime) && Mask.FormatString != null)
                return Mask.Format(editValue);
            return base.GetValueText(format, editValue);
        }

        /// <summary>
        /// Assign leaves HideSelection, ValidateOnEnterKey and AutoSize unchanged, whereas the
        /// DevExpress Assign copies all of the source item's settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var t = item as RepositoryItemTextEdit;
            if (t == null) return;
            Mask.Assign(t.Mask); maxLength = t.maxLength; characterCasing = t.characterCasing; passwordChar = t.passwordChar; useSystemPasswordChar = t.useSystemPasswordChar;
            TextEditStyle = t.TextEditStyle; NullValuePrompt = t.NullValuePrompt;
        }
    }
}
