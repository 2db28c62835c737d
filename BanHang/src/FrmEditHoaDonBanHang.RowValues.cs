/*
 * Static helpers that return a row's decimal Value1 column, either alone or multiplied by one
 * other decimal column.
 */
using System.Data;
using BasicForms;

namespace BanHang
{
	public partial class FrmEditHoaDonBanHang : FrmEditChungTu
	{
		/// <summary>
		/// Field&lt;decimal&gt; throws if a cell holds DBNull; for example, Value1 2 and Value6 3.5
		/// give 7.
		/// </summary>
		private static decimal Value1TimesValue6(DataRow r) => r.Field<decimal>("Value1") * r.Field<decimal>("Value6");
		private static decimal Value1TimesValue12(DataRow r) => r.Field<decimal>("Value1") * r.Field<decimal>("Value12");
		private static decimal Value1Only(DataRow r) => r.Field<decimal>("Value1");
		private static decimal Value1TimesValue4(DataRow r) => r.Field<decimal>("Value1") * r.Field<decimal>("Value4");
	}
}
