/*
 * Declares MainSOPState; Undefined is 0, so an unset value reads as Undefined.
 */
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists.SOP
{
	public enum MainSOPState : int
	{
		Undefined = 0,
		CreatingNew = 1,
		Modifying = 2,
		SavedInLedger = 3,
		Saved = 4,
	}
}
