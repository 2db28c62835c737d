namespace BI.Properties {
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (embedded as BI.Properties.Resources:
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
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("BI.Properties.Resources", typeof(Resources).Assembly);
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

        internal static System.Drawing.Bitmap _1311219208_Money {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1311219208_Money", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _1311219341_palet03 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1311219341_palet03", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _1311218785_20 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1311218785_20", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _1311218623_bandwidth_px_png {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1311218623_bandwidth_px_png", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _1311218609_web_space_px_png {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1311218609_web_space_px_png", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _1311218656_pie_chart {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1311218656_pie_chart", resourceCulture))); }
        }
    }
}
