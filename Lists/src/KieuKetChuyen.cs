/*
 * Declares KieuKetChuyen; values start at 1, so default zero matches none.
 */
namespace Lists
{
	#region Enums
	public enum KieuKetChuyen
	{
		TuDong = 1,
		NoSangCo = 2,
		CoSangNo = 3,
	}
	#endregion
}
