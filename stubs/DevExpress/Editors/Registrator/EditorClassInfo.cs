// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraEditors.Registrator
{
    // Pairs an editor type with its settings type.
    public partial class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType) { Name = name; EditorType = editorType; PropertiesType = propertiesType; }
        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
    }
}
