/*
 * Handles the main window's ribbon commands, timers and a few maintenance tools. Most buttons pass
 * their designer-assigned Tag string to CallFunction, so which screen a button opens is set by
 * that Tag, not by code here. The rest open a specific form, log out, close the window, rebuild
 * database indexes, package the program's binaries into a zip, or react to timer ticks. Many
 * event-screen handlers share one pattern: fetch the default event from
 * DanhMucSuKien.Instance.GetSuKienMacDinh, show a message when it is null, otherwise open a modal
 * editor for it. Exceptions are routed to FrmExceptionNotifier.ShowAndLog instead of propagating
 * to the ribbon.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using GeneralLibs;
using Ionic.Zip;
using Lists;
using ListForms;
using Microsoft.Win32;

#endregion

namespace Portal
{
	public partial class FrmVelletixDoanh : RibbonForm
	{
		#region MENU CHUC NANG

		/// <summary>
		/// The Tag is read with "as string", so a Tag that is not a string reaches CallFunction as
		/// null instead of throwing a cast exception here.
		/// </summary>
		private void barButtonItemHelp_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		/// <summary>
		/// Three pairs of handlers (main menu, login title bar and plain buttons) share Logout and
		/// Close, so a change to logout or exit behaviour belongs in those two methods, not in each
		/// handler.
		/// </summary>
		private void barButtonItemMainMnuLoginLogout_ItemClick(object sender, ItemClickEventArgs e)
		{
			Logout();
		}

		private void barButtonItemMainMnuExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Close takes the normal WinForms closing path, so the form's FormClosing and
			// FormClosed events run just as they would for the window's close box.
			Close();
		}

		private void barButtonItemLoginTitleLoginLogout_ItemClick(object sender, ItemClickEventArgs e)
		{
			Logout();
		}

		private void barButtonItemLoginTitleExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		private void barButtonItemLoginLogout_ItemClick(object sender, ItemClickEventArgs e)
		{
			Logout();
		}

		private void barButtonItemExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		private void iCreateDb_ItemClick(object sender, ItemClickEventArgs e)
		{
			// ShowDialog is modal, so the ribbon stays blocked until the database creation form is
			// closed.
			var dbCreateForm = new FrmCreateDatabase();
			dbCreateForm.ShowDialog();
		}

		private void iFormatDisplay_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Show is non-modal and a new instance is created on each click, so repeated clicks
			// open several display-format windows at once.
			var FormNumber = new FrmSetNumericDisplay();
			FormNumber.Show();
		}


		private void iNhapMaSanPham_ItemClick(object sender, ItemClickEventArgs e)
		{
			var frmMaSP = new FrmSerial();
			frmMaSP.Show();
		}

		private void barButtonItemInfo_ItemClick(object sender, ItemClickEventArgs e)
		{
			var frmAbout = new FrmAboutUs();
			frmAbout.Show();
		}

		private void barButtonItem46_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Generic dispatcher: the handler has no logic of its own, and the same body is
			// repeated for most ribbon buttons below, so renaming a button or handler does not
			// change its target as long as its Tag stays the same.
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem48_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem47_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem49_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem41_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem42_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem43_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem44_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem45_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem31_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem32_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem33_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem36_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem37_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem38_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

        private void barButtonItem40_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

		private void barButtonItem51_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem52_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem53_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

        private void barButtonItem50_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem54_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

		private void barButtonItem55_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem56_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem57_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

        private void barButtonItem58_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }
		private void barButtonItem59_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem79_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem61_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem62_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem63_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem64_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem65_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem66_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem67_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem68_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}
		
		private void barButtonItem69_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}
		
		private void barButtonItem70_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}
		
		private void barButtonItem71_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}
		
		private void barButtonItem72_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}
		
		private void barButtonItem73_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}
		
		private void barButtonItem74_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem75_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem76_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem77_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem78_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemSoCaiMotTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemSoTongHopChuT_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemBangCanDoiSoPhatSinh_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemBangSoDuCacTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemSoChiTietCacTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemBangKeKhaiVatDauVao_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemBangKeKhaiVatDauRa_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemSoChiTietCongNo_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}
		private void barButtonItemToKhaiVat_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemBangKeChiTietCongNo_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemBangKeCongNo_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem4_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			// Handlers with _1 or _2 suffixes are separate methods with the same body as their
			// unsuffixed counterparts; which button runs which one depends on the event wiring,
			// not on anything in these bodies.
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem81_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem82_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem84_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem38_ItemClick_2(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem82_ItemClick_2(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem85_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}
		
		private void barButtonItem87_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem88_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem89_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem90_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItemCongCuDatHang_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem88_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem91_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem92_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem93_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem72_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem94_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem96_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem95_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem48_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem97_ItemClick(object sender, ItemClickEventArgs e)
		{
			// ReIndexDB catches its own errors, so this outer catch only sees exceptions thrown
			// before its inner try, such as the SqlConnection constructor rejecting a malformed
			// connection string.
			try
			{
				ReIndexDB();
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

			private void ReIndexDB()
			{
				// Builds a fresh connection from LocalSettings.HeThong.DB_ConnectionString and
				// runs the P_ReIndex stored procedure as a text command; success is reported only
				// by the message box.
				var cn = new SqlConnection(LocalSettings.HeThong.DB_ConnectionString);
				var cmd = new SqlCommand();
				try
				{
					// A connection created on the previous line is always Closed, so this check
					// always opens it.
					if (cn.State == ConnectionState.Closed)
						cn.Open();
					string sql = "exec [P_ReIndex]";
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
					cmd.Connection = cn;
					// A CommandTimeout of 0 means no timeout, so the call waits as long as the
					// rebuild takes instead of failing after the default 30 seconds.
					cmd.CommandTimeout = 0;
					cmd.ExecuteNonQuery();
					// The message box is modal and comes before Close, so the connection stays
					// open until the user dismisses the message.
					MessageBox.Show("Đã rebuild index");
					cn.Close();
				}
				catch (Exception ex)
				{
					// Errors are shown and logged here and not rethrown, so the calling click
					// handler never sees a failure from the command itself.
					FrmExceptionNotifier.ShowAndLog(ex);
				}
			}
		#endregion

		private void ribbonControlMain_Click(object sender, EventArgs e)
		{

		}

		private void barBtnTaoFileNenChoUpdate_ItemClick(object sender, ItemClickEventArgs e)
		{
			ZipFileRun();
		}

		/// <summary>
		/// Stages program files in C:\LatestEvent, zips that folder to C:\LatestEvent.zip and opens
		/// Explorer with the zip selected. The progress bar is started inside the inner try but
		/// closed in the outer finally, so it is dismissed on success and on every handled error.
		/// </summary>
		private void ZipFileRun()
		{
			try
			{
				try
				{
					FrmProgressBar.StartShowProgress("Đang tạo file nén");
					// Get the directory that you are to do
					var dir = @"C:\LatestEvent";
					// If that directory not exists then create it
					if (!Directory.Exists(dir))
						Directory.CreateDirectory(dir);
					// Clear all here
					var files = Directory.GetFiles(dir);
					// Empties the staging folder so files from an earlier run do not end up in the
					// new zip; Directory.GetFiles is not recursive, so subfolders and their
					// contents remain and AddDirectory below still includes them.
					foreach (var file in files)
						File.Delete(file);
					// Find all files in this project
					var files1 = Directory.GetFiles(CommonLib.ThuMucGoc);
					// Find the record in the store table
					var store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

					// Copy to folder just created
					foreach (var file in files1)
						if ((file.ToUpper().EndsWith(".DLL") || file.ToUpper().EndsWith(".EXE") 
                            || file.ToUpper().EndsWith(".TXT") 
                            || file.Contains("AutoUpdateEVENT.NET.exe") )
                            && !file.Contains("QuanLySuKien.vshost.exe") && !file.Contains("Settings.dat") && !file.Contains("vshost.exe"))
						{
							// A file is copied when its upper-cased path ends in .DLL, .EXE or
							// .TXT, or contains AutoUpdateEVENT.NET.exe, and does not contain
							// vshost.exe or Settings.dat. The Contains checks are case-sensitive
							// and test the full path: C:\App\Core.dll is copied, while
							// C:\App\Main.vshost.exe ends in .EXE but contains vshost.exe, so it
							// goes to the else branch.
							var myFile = new FileInfo(file);
							// Overwrite is true, so a same-named file already in the staging
							// folder is replaced instead of raising an IOException.
							myFile.CopyTo(dir + @"\" + myFile.Name, true);
						}
						else
						{
							var myFile = new FileInfo(file);
							var myFile1 = dir + @"\" + myFile.Name;
							// Removes any staged copy of a skipped file; the folder was just
							// emptied, so there is usually nothing to delete, and any failure is
							// swallowed so one locked file does not stop the packaging.
							try
							{
								File.Delete(myFile1);
							}
							catch (Exception ex)
							{
							}
						}

					using (var zip = new ZipFile())
					{
						// Adds the staging folder's contents to the archive, including any
						// subfolders left behind by the non-recursive clearing step above.
						zip.AddDirectory(dir);
						zip.Save(@"C:\LatestEvent.zip");
					}
					string programName = @"explorer.exe";
					string command = @"/select,C:\LatestEvent.zip";
					// Passing /select to explorer.exe opens a window with the new zip already
					// highlighted.
					System.Diagnostics.Process.Start(programName, command);
				}
				catch (Exception ex)
				{
					FrmExceptionNotifier.ShowAndLog(ex);
				}
			}
			finally
			{
				// Runs whether packaging succeeded or failed, because the inner catch handles
				// errors without rethrowing and this finally always follows it.
				FrmProgressBar.FinishShowProgress();
			}
		}

		private void btnlaiLoChiTiet_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void timerAutoBackup_Tick(object sender, EventArgs e)
		{
			try
			{
				// A backup is due only during minute 16:01 and only when the server name starts
				// with "." or contains LOCAL in any case. For example, ".\SQLEXPRESS" or "(local)"
				// at 16:01:20 qualifies, while "DBHOST" never does. If the timer ticks more than
				// once within that minute, each tick opens another backup form.
				var isLocal = 
					(DateTime.Now.Hour == 16 && DateTime.Now.Minute == 1) && (
					LocalSettings.HeThong.DB_Server.StartsWith(".") ||
					LocalSettings.HeThong.DB_Server.ToUpper().Contains("LOCAL"));
				if (isLocal)
				{
					// Backup
					var frmBackupForm = new FrmBackupDb();
					frmBackupForm.Show();
					// Starts the backup by calling the form's OK handler directly, as if the
					// button were clicked; both arguments are null, so that handler cannot rely on
					// sender or event args.
					frmBackupForm.btnOK_Click_1(null, null);
				}

			}
			catch(Exception ex)
			{
				// Any failure, including a null DB_Server, ends here with a fixed message; the
				// exception is neither shown nor logged, unlike the other handlers in this file.
				MessageBox.Show("Không tự động sao lưu dữ liệu được");
			}
		}

		private void btnDsNhaCungUng_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void timerHanSuDung_Tick(object sender, EventArgs e)
		{
			// Each tick shows this modal message, so it repeats for as long as the timer stays
			// enabled.
			MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn.");
		}

		private void barbtnNhapKey_ItemClick(object sender, ItemClickEventArgs e)
		{
			NhapKey(false);
		}

		private void barButtonItem83_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem111_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem112_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem109_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem114_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem113_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem39_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		private void barButtonItem98_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);
		}

		/// <summary>
		/// Empty handler: a button wired to it does nothing when clicked.
		/// </summary>
		private void barButtonItem89_ItemClick_1(object sender, ItemClickEventArgs e)
		{

		}

		private void btnXemSuKien_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// Needs a default event; without one the user is told to choose one and no form
				// opens.
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					var frm = new FrmEditSuKien(suKien, false);
					// This is the only default-event screen here that is passed to
					// ShowSecondaryMonitor before ShowDialog.
					CommonLib.ShowSecondaryMonitor(frm);
					frm.ShowDialog();
					// The workflow view is refreshed after the dialog closes whatever its result,
					// unlike btnTaoSuKien, which refreshes only when the dialog returns OK.
					ucWorkflow.UpdateData();
				}
				else MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

        private void btnDanhSachSuKien_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

		private void btnTaoSuKien_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// Passes no existing event to the editor; the workflow view is refreshed only when
				// the dialog returns DialogResult.OK.
				var frm = new FrmEditSuKien(null, false);
				if (frm.ShowDialog() == DialogResult.OK)
				{
                    ucWorkflow.UpdateData();
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnKeHoachTienDo_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Same editor as btnXemSuKien but with the second argument true, no
					// secondary-monitor placement and no workflow refresh afterwards.
					var frm = new FrmEditSuKien(suKien, true);
					frm.ShowDialog();
				}
				else MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnTinhTP_ItemClick(object sender, ItemClickEventArgs e)
		{
			CallFunction(e.Item.Tag as string);			
		}

		private void btnXemFinalSetup_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Same body as btnKeHoachTienDo, so both buttons open the default event in the
					// same editor with the same flag.
					var frm = new FrmEditSuKien(suKien, true);
					frm.ShowDialog();
				}
				else MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnKiemTraChungTu_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Opens the upload-file editor for the default event with the flag true; no
					// view is refreshed after it closes.
					var frm = new FrmEditUploadFile(suKien, true);
					frm.ShowDialog();
				}
				else MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnXemLichMaybay_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Same default-event pattern with the flight schedule editor; the dialog
					// result is ignored.
					var frm = new FrmEditLichMayBay(suKien);
					frm.ShowDialog();
				}
				else
					MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnXemLichXe_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Same default-event pattern with the vehicle schedule editor; the dialog
					// result is ignored.
					var frm = new FrmEditLichXe(suKien);
					frm.ShowDialog();
				}
				else
					MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnXemLichKS_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Same default-event pattern with the hotel schedule editor; the dialog result
					// is ignored.
					var frm = new FrmEditLichKhachSan(suKien);
					frm.ShowDialog();
				}
				else
					MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnNhanLuc_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Same default-event pattern with the staffing editor; the dialog result is
					// ignored.
					var frm = new FrmEditNhanLuc(suKien);
					frm.ShowDialog();
				}
				else
					MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnXemTaiChinh_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Same default-event pattern with the FrmEditNguonLuc editor; the dialog
					// result is ignored.
					var frm = new FrmEditNguonLuc(suKien);
					frm.ShowDialog();
				}
				else
					MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnTrangThietBi_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				var suKien = DanhMucSuKien.Instance.GetSuKienMacDinh();
				if (suKien != null)
				{
					// Same default-event pattern with the equipment editor; the dialog result is
					// ignored.
					var frm = new FrmEditTrangThietBiSuDung(suKien);
					frm.ShowDialog();
				}
				else
					MessageBox.Show("Chưa chọn sự kiện mặc định");
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnVanDeGiaiPhap_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// Unlike the handlers above, this list needs no default event and is shown through
				// CommonLib.ShowToFront instead of ShowDialog, so the ribbon is not blocked while
				// it is open.
				var frm = new FrmDanhMucSuKienVanDeGiaiPhap();
				CommonLib.ShowToFront(frm);
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void barButtonItem120_ItemClick(object sender, ItemClickEventArgs e)
		{
            try
            {
                // Same non-modal pattern as btnVanDeGiaiPhap, with its own list form and the same
                // error routing.
                var frm = new FrmDanhMucSuKienHoiDap();
                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
		}
	}
}
