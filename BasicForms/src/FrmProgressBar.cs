/*
 * Shows a borderless, topmost marquee progress window that callers raise and dismiss only through
 * static members. StartShowProgress sets a shared static flag and opens the form. Normally it
 * opens as a modal dialog on a new thread; under Mono it opens modelessly on the caller's thread.
 * FinishShowProgress just clears the flag and the status text. The form's own timer polls those
 * statics, closing the window once the flag is false and otherwise copying the status into its
 * label and resizing. The two statics are therefore the only link between caller and window.
 */
#region using

using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using CustomSecurity;
using GeneralLibs;
using System.Threading;


#endregion

namespace BasicForms
{
    public class FrmProgressBar : Form
    {
        /// <summary>
        /// Written by the caller's thread and read by the window's timer on the progress thread.
        /// </summary>
        static bool _ShowProgressBar = false;
        static string _Status = "";
        /// <summary>
        /// Each non-Mono start replaces this with a fresh thread.
        /// </summary>
        static Thread threadShowProgress;

        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private System.Windows.Forms.Timer timerCheckClose;
        private LabelControl lblStatus;
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public FrmProgressBar()
        {
            InitializeComponent();
        }

        #endregion

        #region Events Handlers

        private void FrmProgressBarControl_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            timerCheckClose.Start();
            // Collapses to the bar alone until the first tick sizes the window for the status.
            this.Height = 16;
        }
        #endregion

        #region Custom Handlers

        static void ShowProgressForm()
        {
            FrmProgressBar ObjFrm = new FrmProgressBar();
            // ShowDialog runs a message loop on this thread, so the timer ticks here and the
            // thread ends once the form closes itself.
            ObjFrm.ShowDialog();
        }

        static public bool ShowProgressBar
        {
            get { return _ShowProgressBar; }
        }

        static public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        static public void StartShowProgress(string status)
        {
            _Status = status;
            // Sets the status before the flag, so the first tick already shows the text.
            StartShowProgress();
        }
    
        static public void StartShowProgress()
        {
            try
            {
                _ShowProgressBar = true;
                // Mono's Windows Forms keeps one UI thread: there the window is shown on the caller's
                // thread and its timer closes it once the caller is back in its message loop.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    new FrmProgressBar().Show();
                    return;
                }
                threadShowProgress = new Thread(new ThreadStart(ShowProgressForm));
                threadShowProgress.Start();
            }
            catch (SqlException Ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(Ex));
            }
            catch (Exception Ex)
            {
                if (Ex is CustomException)
                    throw Ex;
                else
                    throw new Exception(Ex.Message);
            }
        }

        /// <summary>
        /// Returns at once; the window closes on its timer's next tick, not inside this call.
        /// </summary>
        static public void FinishShowProgress()
        {
            _Status = "";
            _ShowProgressBar = false;
        }

        private void timerCheckClose_Tick(object sender, EventArgs e)
        {
            try
            {
                // Polling is the only way the window learns to close, since no caller holds a
                // reference to it.
                if (!_ShowProgressBar)
                {
                    this.Close();
                }
                else
                {
                    this.lblStatus.Text = _Status;
                    // Width follows text length. For example, "Loading" (7 chars) gives 200 wide
                    // and 25 chars gives 300; 30 or more gives 400. An empty status leaves the
                    // width unchanged and cuts the height to 15, hiding the label.
                    if (_Status == "")
                       this.Height = 15;
                    else if (_Status.Length < 20)
                    {
                        this.Height = 30;
                        this.Width = 200;
                    }
                    else if (_Status.Length < 30)
                    {
                        this.Height = 30;
                        this.Width = 300;
                    }
                    else 
                    {
                        this.Height = 30;
                        this.Width = 400;
                    }
                }

            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.ShowAndLog(Ex);
            }

        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            this.timerCheckClose = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Dock = DockStyle.Top;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(0, 0);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(162, 15);
            this.marqueeProgressBarControl1.TabIndex = 4;
            // 
            // timerCheckClose
            // 
            this.timerCheckClose.Tick += new EventHandler(this.timerCheckClose_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblStatus.Dock = DockStyle.Top;
            this.lblStatus.Location = new System.Drawing.Point(0, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(162, 13);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "labelControl1";
            // 
            // FrmProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(162, 30);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmProgressBar";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmProgressBarControl";
            this.TopMost = true;
            this.Load += new EventHandler(this.FrmProgressBarControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
