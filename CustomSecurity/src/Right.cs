using System;

namespace CustomSecurity
{
	/// <summary>
	/// Quyền của một vai trò trên một chức năng (các bit cộng dồn, lưu trong Role_Function.[Right]).
	/// Function.PosibleRight dùng cùng các bit: báo cáo chỉ có View (4), danh mục Edit | View (6),
	/// màn hình chứng từ đủ 6 quyền (63).
	/// </summary>
	[Flags]
	public enum Right
	{
		None = 0,

		/// <summary>
		/// Thêm mới
		/// </summary>
		ADD = 1,

		/// <summary>
		/// Sửa, lưu
		/// </summary>
		Edit = 2,

		/// <summary>
		/// Xem, mở chức năng
		/// </summary>
		View = 4,

		/// <summary>
		/// Xóa
		/// </summary>
		DELETE = 8,

		/// <summary>
		/// In, xuất dữ liệu
		/// </summary>
		PRINT = 16,

		/// <summary>
		/// Thực hiện nghiệp vụ của chức năng
		/// </summary>
		Execute = 32
	}

	/// <summary>
	/// Quyền sửa, cùng bit với Right.Edit
	/// </summary>
	[Flags]
	public enum RightType
	{
		Edit = 2
	}

	/// <summary>
	/// Quyền ghi, cùng bit với Right.Edit
	/// </summary>
	[Flags]
	public enum AccessRight
	{
		Write = 2
	}

	/// <summary>
	/// Thao tác trên màn hình chứng từ, cùng bit với Right.Edit
	/// </summary>
	public enum ActionInForm
	{
		SuaChungTu = 2
	}

	/// <summary>
	/// Quyền của nút trên màn hình, cùng bit với Right.Edit
	/// </summary>
	[Flags]
	public enum CButtonRight
	{
		rightEdit = 2
	}
}
