/*
 * Builds the design-time metadata that the WPF designer reads for the printing controls. The
 * AttributeTable getter creates a builder and passes it first to HideControls with a fixed list of
 * preview, window and helper types. It then passes the same builder to RegisterControls for
 * DocumentPreview and returns the table built from both steps.
 */
using Microsoft.Windows.Design.Metadata;
using DevExpress.Xpf.Core.Design;
using DevExpress.Xpf.Printing.Native;

namespace DevExpress.Xpf.Printing.Design {
    class MetadataProvider : IProvideAttributeTable {
        public AttributeTable AttributeTable {
            get {
                // A new builder is created on every read, so each access builds a fresh table
                // instead of reusing a cached one.
                AttributeTableBuilder builder = new AttributeTableBuilder();
                // Both steps write into the same builder, and CreateTable runs only after both, so
                // the returned table holds the entries from each.
                HideControls(builder);
                RegisterControls(builder);
                return builder.CreateTable();
            }
        }
        /// <summary>
        /// Every type to be hidden goes in this single call, so hiding another type means adding it
        /// to this argument list.
        /// </summary>
        private void HideControls(AttributeTableBuilder builder) {
            builder.HideControls(
                typeof(DocumentPreviewControl),
                typeof(LobControl),
                typeof(DevExpress.Xpf.Printing.Native.Lines.LinesContainer),
                typeof(ParametersControl),
                typeof(PreviewSurface),
                typeof(ScrollablePageView),
                typeof(PageWithRedCross),
                typeof(PageBorderControl),
                typeof(PrintingSearchPanel),
                typeof(DocumentPreviewBarManagerController),
                typeof(DevExpress.Xpf.Printing.Native.Lines.LinesWindow),
                typeof(OverlayWindow),
                typeof(PageSetupWindow),
                typeof(PdfPasswordSecurityOptionsView),
                typeof(RepeatPasswordWindow),
                typeof(ScaleWindow),
                typeof(WatermarkEditor),
                typeof(DocumentPreviewDockLayoutManager),
                typeof(CursorContainer)
            );
        }
        /// <summary>
        /// DocumentPreview is the only type passed here, under the "Reporting" string given as the
        /// first argument.
        /// </summary>
        private void RegisterControls(AttributeTableBuilder builder) {
            builder.RegisterControls("Reporting", typeof(DocumentPreview));
        }
    }
}
