namespace ListForms.Properties {
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (embedded as ListForms.Properties.Resources:
    /// this file is named Resources.cs so the build ties the .resx to this class's name).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ListForms.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap DeleteButton {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DeleteButton", resourceCulture))); }
        }
    }
}
