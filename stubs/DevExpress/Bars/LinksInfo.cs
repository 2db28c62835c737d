// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    // The designer's list of LinkPersistInfo; each one added becomes a link of the owner's ItemLinks.
    public partial class LinksInfo : List<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;

        public LinksInfo() { }
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }

        public new void Add(LinkPersistInfo info) { base.Add(info); if (links != null) info.AddTo(links); }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
    }
}
