/*
 * Keeps an event list (ucDanhMucSuKien1, left panel) and a DevExpress scheduler (right panel) in
 * step. LoadData fetches event rows for the status chosen by the list's radio buttons, rebuilds
 * every scheduler appointment from them, then passes the same table to the list and restores the
 * list's focused position. Reloads come from the shared DanhMucSuKien.Instance Change event, the
 * list's RealoadData event and public callers. Each appointment's Description holds its row ID: a
 * click uses it to focus the matching list row, and FocusSuKien goes the other way, scrolling the
 * scheduler to an event and trying to select it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lists;
using GeneralLibs;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using BasicForms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Selection;

namespace ListForms
{
    public partial class UcDanhMucSuKienCalendar : UserControl
    {
        public UcDanhMucSuKienCalendar()
        {
            InitializeComponent();
            DanhMucSuKien.Instance.Change += Instance_Change;
            // DanhMucSuKien.Instance outlives this control, so the handler is removed on dispose;
            // otherwise a later Change would still call LoadData on a disposed control.
            this.Disposed += delegate { DanhMucSuKien.Instance.Change -= Instance_Change; };
        }

        void Instance_Change()
        {
            LoadData();
        }

        private void UcDanhMucSuKienCalendar_Load(object sender, EventArgs e)
        {
            // Overrides the fixed start date set in the designer, so the calendar opens at the
            // current date.
            schedulerControl.Start = System.DateTime.Now;
            schedulerControl.TimelineView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
            schedulerControl.TimelineView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
            schedulerControl.TimelineView.AppointmentDisplayOptions.SnapToCellsMode = AppointmentSnapToCellsMode.Auto;
            schedulerControl.TimelineView.AppointmentDisplayOptions.ContinueArrowDisplayType = AppointmentContinueArrowDisplayType.Arrow;
            schedulerControl.TimelineView.CellsAutoHeightOptions.Enabled = false;
            schedulerControl.EditAppointmentFormShowing += schedulerControl_EditAppointmentFormShowing;
            schedulerControl.InitAppointmentDisplayText += schedulerControl_InitAppointmentDisplayText;
            LoadData();           
            ucDanhMucSuKien1.RealoadData += ucDanhMucSuKien1_RealoadData;
        }

        void ucDanhMucSuKien1_RealoadData()
        {
            LoadData();
        }

        /// <summary>
        /// Only returns early on a null appointment, so the scheduler's default display text is
        /// used for every appointment.
        /// </summary>
        void schedulerControl_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
        {
            try
            {
                if (e.Appointment == null) return;
            }
            catch (Exception ex)
            {
            }
        }

        public void LoadData()
        {
            // Stores the data-source index rather than the row handle, because handles are
            // reassigned when the list is rebound below. For example, if focused handle 5 maps to
            // data row 2, then after reload GetRowHandle(2) refocuses whichever row now sits at
            // index 2.
            int i = (int)ucDanhMucSuKien1.gridView1.GetDataSourceRowIndex(
               ucDanhMucSuKien1.gridView1.FocusedRowHandle);
            FrmProgressBar.StartShowProgress();
            DataTable table = null;
            try
            {
                // Clearing first makes each reload replace the appointments instead of adding
                // duplicates.
                schedulerControl.Storage.Appointments.Clear();
                // The checked radio button picks status 1, 2 or 3; the third test is a separate
                // if, so when its button is checked it wins. If none is checked, table stays null,
                // the loop's exception is reported by FrmExceptionNotifier, and the list receives
                // null.
                if (ucDanhMucSuKien1.rdoHienThiMacDinh.Checked == true)
                    table = DanhMucSuKien.LoadSuKienByRoleAndTrangThai(1);
                else if (ucDanhMucSuKien1.rdoHienThiTamDung.Checked == true)
                    table = DanhMucSuKien.LoadSuKienByRoleAndTrangThai(2);
                if (ucDanhMucSuKien1.rdoHienThiDaDong.Checked == true)
                    table = DanhMucSuKien.LoadSuKienByRoleAndTrangThai(3);

                schedulerControl.DayView.Enabled = false;
                schedulerControl.MonthView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
                schedulerControl.MonthView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
                schedulerControl.MonthView.CompressWeekend = false;
                schedulerControl.OptionsView.FirstDayOfWeek = FirstDayOfWeek.Monday;
               
                  // Switches to the month view, replacing the Timeline view set in the designer,
                  // with Monday as the first column and weekends shown at full size.
                  schedulerControl.ActiveViewType = SchedulerViewType.Month;
                // Create appointments and add them to the scheduler storage.

                foreach (DataRow row in table.Rows)
                {
                    DateTime time = CommonLib.ConvertToDateTime(row["NgayBatDau"]);
                    DateTime time2 = CommonLib.ConvertToDateTime(row["NgayKetThuc"]);
                    
                    // The subject joins code and name, e.g. Ma "A1" and Ten "Expo" give "A1 |
                    // Expo".
                    string str =
                        CommonLib.ConvertToString(row["Ma"]) + " | " + CommonLib.ConvertToString(row["Ten"]);
                    string strCity = CommonLib.ConvertToString(row["ThanhPho"]);
                    string strDiaDiem = CommonLib.ConvertToString(row["DiaDiem"]);
                    bool blnDaDong = CommonLib.ConvertToBool(row["DaDong"]);
                    // This code creates an appointment object and specifies its properties
                    // using data from the task database.
                    var apt = schedulerControl.Storage.CreateAppointment
                       (AppointmentType.Normal);
                    apt.Start = time;
                    apt.End = time2;
                    apt.Subject = str;
                    apt.Location = strDiaDiem;
                    // Only events flagged DaDong get label 1; the others keep the default label.
                    if (blnDaDong)
                        apt.LabelId = 1;
                    // Description carries the row ID, the key that MouseClick, DoubleClick and
                    // GetAppointmentByRowHandle use to find the list row or database record again.
                    apt.Description = CommonLib.ConvertToString(row["ID"]);
                    schedulerControl.Storage.Appointments.Add(apt);
                   
                }
                // Makes the scheduler read-only, so events are changed only through FrmEditSuKien.
                schedulerControl.OptionsCustomization.AllowAppointmentEdit = UsedAppointmentType.None;
                schedulerControl.OptionsCustomization.AllowAppointmentDelete = UsedAppointmentType.None;
                schedulerControl.OptionsCustomization.AllowAppointmentCreate = UsedAppointmentType.None;
                schedulerControl.OptionsCustomization.AllowAppointmentMultiSelect = false;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            schedulerControl.CustomDrawDayHeader += schedulerControl_CustomDrawDayHeader;
            schedulerControl.PopupMenuShowing += schedulerControl_PopupMenuShowing;
            // Errors from loading the list are ignored, but the finally block still closes the
            // progress bar opened at the start. The first try block catches its own errors, so
            // that close is reached in every case.
            try
            {                
                ucDanhMucSuKien1.LoadData(table);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
            int irowhandle = ucDanhMucSuKien1.gridView1.GetRowHandle(i);
            ucDanhMucSuKien1.gridView1.FocusedRowHandle = irowhandle;

        }

        void schedulerControl_PopupMenuShowing(object sender, DevExpress.XtraScheduler.PopupMenuShowingEventArgs e)
        {
            // Empties the scheduler's context menu, so right-clicking offers no commands.
            e.Menu.Items.Clear();
        }

        void schedulerControl_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            // Marks the event as handled with OK, so the scheduler's built-in appointment form
            // never opens.
            e.DialogResult = DialogResult.OK;
            e.Handled = true;
        }
        void schedulerControl_CustomDrawDayHeader(object sender, CustomDrawObjectEventArgs e)
        {
        }

     
        public void CreateNew()
        {
            try
            {
                // A null event with false opens FrmEditSuKien for a new record; it is shown in
                // front of other windows, not as a modal dialog.
                FrmEditSuKien frm = new FrmEditSuKien(null, false);
                CommonLib.ShowToFront(frm);
            }
            catch
            {
                
            }           
        }

        protected void Edit()
        {
        }

        protected void Delete()
        {
        }

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        private void schedulerControl_CustomDrawDayOfWeekHeader(object sender, CustomDrawObjectEventArgs e)
        {
           
        }

        private void schedulerControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                SchedulerControl scheduler = (SchedulerControl)sender;
                // Works only on the first selected appointment and does nothing when none is
                // selected.
                if (scheduler.SelectedAppointments.Count <= 0) return;

                Appointment appointment = scheduler.SelectedAppointments[0];


                SuKien suKien = DanhMucSuKien.GetByIDFromDB(CommonLib.ConvertToGuid(appointment.Description));
                if (suKien == null) return;
                FrmEditSuKien frm = new FrmEditSuKien(suKien, false);
                try
                {
                    frm.ShowDialog();
                    // Reads the record from the database again after the modal editor closes, so
                    // the appointment shows the saved values.
                    SuKien suKien2 = DanhMucSuKien.GetByIDFromDB(CommonLib.ConvertToGuid(appointment.Description));
                    if (suKien2 == null) return;
                    // An empty date converts to DateTime.MinValue and leaves the appointment's
                    // current time unchanged.
                    if (CommonLib.ConvertToDateTime(suKien2.NgayBatDau) != DateTime.MinValue)
                        appointment.Start = CommonLib.ConvertToDateTime(suKien2.NgayBatDau);
                    if (CommonLib.ConvertToDateTime(suKien2.NgayKetThuc) != DateTime.MinValue)
                        appointment.End = CommonLib.ConvertToDateTime(suKien2.NgayKetThuc);
                    // Sets the subject to the name alone, without the "Ma | " prefix that LoadData
                    // builds.
                    appointment.Subject = suKien2.Ten;
                    appointment.Location = suKien2.DiaDiem;
                }
                finally
                {
                    frm.Dispose();
                }
            }
            catch  (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        #region Time

        private void schedulerControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {                
                string id = "";
                // With no selection this indexing throws, and the empty catch leaves the list
                // focus unchanged.
                Appointment appointment = schedulerControl.SelectedAppointments[0];                  
                id = appointment.Description;
                // LocateByValue finds the row whose ID column matches the appointment's
                // Description and returns its row handle.
                int i=ucDanhMucSuKien1.gridView1.LocateByValue("ID", id);
                ucDanhMucSuKien1.gridView1.FocusedRowHandle = i;
            }
            catch (Exception ex)
            {
            }
        }

        private void schedulerControl_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void schedulerControl_SelectionChanged(object sender, EventArgs e)
        {
        }
        #endregion
        public void UpdateData()
        {
            LoadData();
        }
        public void FocusSuKien(SuKien suKien)
        {
            try
            {
                if (suKien != null)
                {
                    // Starts the view three days before the event, e.g. an event starting on the
                    // 10th shows from the 7th, so earlier context stays visible.
                    schedulerControl.Start = CommonLib.ConvertToDateTime(suKien.NgayBatDau).AddDays(-3);
                    Appointment appointment = GetAppointmentByRowHandle(this.schedulerStorage1, suKien.DataRow);
                    if (appointment != null)
                    {
                        schedulerControl.SelectedAppointments.Clear();
                        schedulerControl.SelectedAppointments.Add(appointment);
                    }
                }                
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Scans the appointments in order and compares each one's bound row "Description" column
        /// with row["ID"] as strings. Returns the first match, or null when nothing matches or any
        /// step throws.
        /// </summary>
        private Appointment GetAppointmentByRowHandle(SchedulerStorage storage, DataRow row)
        {
            Appointment appointment = null;
            try
            {
                object obj = null;
                for (int j = 0; j < storage.Appointments.Count; j++)
                {
                    obj = storage.Appointments.DataManager.GetObjectRow(storage.Appointments[j]);
                    if (((DataRowView)obj).Row["Description"].ToString() == row["ID"].ToString())
                    {
                        appointment = storage.Appointments[j];
                        return appointment;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return appointment;
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        public void MoDongTabCalendar()
        {
            // Shows both panels when only the list is visible; from any other state it collapses
            // to the list alone.
            if (splitContainerControl1.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Panel1)
            {
                splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            }
            else
                splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
        }
        
    }
}
