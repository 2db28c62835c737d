/*
 * Supplies design-time metadata for the report designer assembly through the designer's
 * IProvideAttributeTable contract. Each read of AttributeTable fills a new AttributeTableBuilder
 * in two steps. First, a fixed list of internal control types is passed to the shared HideControls
 * extension. Then ReportDesigner is passed to RegisterControls. Finally the builder's table is
 * returned.
 */
using AttributeTableBuilderExtensions = DevExpress.Xpf.Core.Design.AttributeTableBuilderExtensions;
using Microsoft.Windows.Design.Metadata;
using DevExpress.Xpf.ReportDesigner.ReportWizard.Views;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Design
{
    class MetadataProvider : IProvideAttributeTable {
        public AttributeTable AttributeTable {
            get {
                // A new builder is made on every read, so no attribute state is kept between reads
                // and each call returns a separate table.
                AttributeTableBuilder builder = new AttributeTableBuilder();
                HideControls(builder);
                RegisterControls(builder);
                // CreateTable runs after both helper calls so that the table holds what each of
                // them added to the builder.
                return builder.CreateTable();
            }
        }
        void HideControls(Microsoft.Windows.Design.Metadata.AttributeTableBuilder builder) {
            // The list holds report wizard page views, ruler, scale, resizer and popup parts, and
            // bar split button items. They all go through this single call, so another type is
            // handled by adding it to the argument list.
            AttributeTableBuilderExtensions.HideControls(builder, typeof(WelcomePageView),
              typeof(ChooseReportTypePageView),
              typeof(SelectDataSourcePageView),
              typeof(SelectDataMemberPageView),
              typeof(SelectColumnsPageView),
              typeof(AddGroupingLevelPageView),
              typeof(ChooseSummaryOptionsPageView),
              typeof(ChooseReportLayoutPageView),
              typeof(ChooseReportStylePageView),
              typeof(SetReportTitlePageView),
              typeof(SelectLabelTypePageView),
              typeof(CustomizeLabelPageView),
              typeof(BandResizer),
              typeof(DesignerPreviewControl),
              typeof(EditorsPopup),
              typeof(HorizontalRulerControl),
              typeof(HorizontalScaleControl),
              typeof(MarginsResizer),
              typeof(RulerCrossZoneControl),
              typeof(ScaleControlBase),
              typeof(SelectionControl),
              typeof(SmartTagControl),
              typeof(VerticalRulerControl),
              typeof(VerticalScaleControl),
              typeof(FieldListControl),
              typeof(EmptyImageControl),
              typeof(ImageLoader),
              typeof(SelectHierarchicalDataSourceColumnsPageView),
              typeof(DesignerTrackBarEdit),
              typeof(BalloonPopup),
              typeof(RulerControlBase),
              typeof(VerticalGuideMarkControl),
              typeof(LineControlEditor),
              typeof(ShapeControlEditor),
              typeof(ReportDesignerRibbonController),
              typeof(DesignerScrollablePageView),
              typeof(BarSplitButtonColorEditItem), typeof(BarSplitButtonEditItem),
              typeof(BarSplitButtonColorEditItemLink), typeof(BarSplitButtonColorEditItemLinkControl));
        }
        void RegisterControls(AttributeTableBuilder builder) {
            // Only ReportDesigner is passed here, together with the "Reporting" name string.
            AttributeTableBuilderExtensions.RegisterControls(builder, "Reporting", typeof(ReportDesigner));
        }
    }
}
