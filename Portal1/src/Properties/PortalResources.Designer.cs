// The strongly typed resource class Portal.Properties.Resources over PortalResources.resx (embedded
// as Portal.Properties.Resources.resources); FrmPortal.Designer.cs reads these images from it.
namespace Portal.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Portal.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap close1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap dsfgsdf
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dsfgsdf", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Splashform_Login_Portal_kologin1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Splashform_Login_Portal_kologin1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Untitled_1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Untitled_1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Untitled_3
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Untitled_3", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Untitled_4
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Untitled_4", resourceCulture))); }
        }
    }
}
