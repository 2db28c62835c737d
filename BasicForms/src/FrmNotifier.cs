/*
 * A single popup form slides up at the bottom-right of the screen's working area, stays for a set
 * time, then slides down and hides, all driven by one shared WinForms timer. The static Show sets
 * the title, text and size, turns the requested durations into timer intervals and pixel steps,
 * and then moves the popup's state depending on where it is now. Each OnTimer tick then advances
 * the state from appearing to visible to disappearing. The state lives in static fields and is
 * used through the lazily created Instance. Closing the window only hides it, so the same form is
 * reused.
 */
using System ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using System.Threading ;
using System.Runtime.InteropServices ;


namespace BasicForms
{
	public class FrmNotifier : FrmBase
	{
		//---- Data members -------------------------------------------------------
		//

		static System.Windows.Forms.Timer		timer				= new System.Windows.Forms.Timer() ;
		private System.Windows.Forms.Label lblContent;
		/// <summary>
		/// The popup's phases. Both OnTimer and Show switch on the current value, which is held in
		/// taskbarState.
		/// </summary>
		public enum FormStates
		{
			hidden,
			appearing,
			visible,
			disappearing
		} ;

		//---- Class members -----------------------------------------------------
		//
		static System.Drawing.Rectangle	RealTitleRectangle ;
		static System.Drawing.Rectangle	RealContentRectangle ;
		static System.Drawing.Rectangle	WorkAreaRectangle ;

		/// <summary>
		/// The Events fields are timer intervals in milliseconds, and the Increment fields are
		/// pixels moved per tick. All of them are recomputed on every Show call.
		/// </summary>
		static int						nShowEvents ;
		static int						nHideEvents ;
		static int						nVisibleEvents ;
		static int						nIncrementShow ;
		static int						nIncrementHide ;
	
		static FormStates				taskbarState			= FormStates.hidden ;

		static bool						bIsMouseOverPopup		= false ;
		static bool						bIsMouseOverClose		= false ;
		static bool						bIsMouseOverContent		= false ;
		static bool						bIsMouseOverTitle		= false ;
		static bool						bIsMouseDown			= false ;

		/// <summary>
		/// These flags are read by OnTimer to decide whether the mouse holds the popup open or
		/// brings it back while it is sliding away.
		/// </summary>
		static bool						bKeepVisibleOnMouseOver	= true ;
		static bool						bReShowOnMouseOver		= false ;

		private static FrmNotifier _Instance;

		[DllImport("user32.dll")]
		static extern bool ShowWindow(IntPtr hWnd, int nCmdShow) ;


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblContent = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblContent
			// 
			this.lblContent.AutoSize = true;
			this.lblContent.Location = new System.Drawing.Point(12, 9);
			this.lblContent.Name = "lblContent";
			this.lblContent.Size = new System.Drawing.Size(35, 13);
			this.lblContent.TabIndex = 0;
			this.lblContent.Text = "label1";
			// 
			// FrmNotifier
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(258, 139);
			this.Controls.Add(this.lblContent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FrmNotifier";
			this.Text = "The title of Notifier form";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNotifier_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The single shared form is created on first access, and the static Show works through it.
		/// </summary>
		public static FrmNotifier Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new FrmNotifier();
				}

				return _Instance;
			}
		}

		public bool KeepVisibleOnMousOver 
		{
			get { return bKeepVisibleOnMouseOver ; }
			set { bKeepVisibleOnMouseOver = value ; }
		}

		public bool ReShowOnMouseOver 
		{
			get { return bReShowOnMouseOver ; }
			set { bReShowOnMouseOver = value ; }
		}
		private System.ComponentModel.IContainer components = null;

		//---- Constructors -------------------------------------------------------
		//

		public FrmNotifier()
		{
			InitializeComponent() ;

			// Show creates the window handle. base.Hide is called directly because the overriding
			// Hide does nothing while the state is still hidden.
			Show();
			base.Hide();
		
			this.WindowState		= FormWindowState.Normal ;
			this.ShowInTaskbar		= false ;
			this.TopMost			= true ;
			this.Height				= 163 ;
			this.Width				= 200 ;

			timer.Enabled = true ;
			// The timer is static, and its Tick is bound to this instance's OnTimer.
			timer.Tick += new EventHandler(OnTimer) ;
		}
 
		public static void ShowMessage(int x, int y, int width, int wide, string title, int milisecondToLive, string message)
		{
			
		}

		//---- OnTimer() -------------------------------------------------------
		// The timer tick routine manages the AnimForms appearance and disappearance
		protected void OnTimer (object obj, EventArgs ea)
		{
			switch (taskbarState)
			{
				case FormStates.appearing :
					// In the appearing state, one tick grows the form upward by nIncrementShow.
					// The next tick is then scheduled after the stay time.
					this.SetBounds(this.Left, this.Top - nIncrementShow, this.Width, this.Height + nIncrementShow);
					timer.Stop() ;
					timer.Interval = nVisibleEvents ;
					taskbarState = FormStates.visible ;
					timer.Start() ;
					break;
				
				case FormStates.visible :
					timer.Stop() ;
					timer.Interval = nHideEvents ;
					// This reduces to "not keeping visible, or mouse not over the popup".
					// Otherwise the popup stays visible and checks again after nHideEvents
					// milliseconds.
					if ((bKeepVisibleOnMouseOver && !bIsMouseOverPopup) || !bKeepVisibleOnMouseOver)
					{
						taskbarState = FormStates.disappearing;
					}
					timer.Start() ;
					break ;

				case FormStates.disappearing :
					if (bReShowOnMouseOver && bIsMouseOverPopup)
					{
						taskbarState = FormStates.appearing ;
					}
					else
					{
						// Each tick moves the top down by nIncrementHide until it reaches the
						// bottom of the working area. Hide then stops the timer.
						if (this.Top < WorkAreaRectangle.Bottom)
							this.SetBounds(this.Left, this.Top+nIncrementHide, this.Width, this.Height-nIncrementHide);
						else
							this.Hide() ;
					}
					break ;
			}
		}

		public new void Hide() 
		{
			// Stopping the timer stops later ticks from moving a form that is already hidden.
			if (taskbarState != FormStates.hidden)
			{
				timer.Stop() ;
				taskbarState = FormStates.hidden;
				base.Hide() ;
			}
		}
		
		public static void Show(string strTitle, string strContent
			, int nTimeToShow, int nTimeToStay, int nTimeToHide, int height, int width) 
		{
			Instance.Height = height;
			Instance.Width = width;
			WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
			Instance.Text = strTitle;
			Instance.lblContent.Text = strContent;
	
			// Durations beetween 2 events in milliseconds
			nVisibleEvents = nTimeToStay;

			int nNumberOfPoints ;

			if (nTimeToShow > 10)
			{
				// For example, nTimeToShow = 500 and Height = 163 give min(50, 163) = 50 points,
				// ticks every 10 ms and 163 / 50 = 3 px per step (integer division). Capping the
				// points at Height keeps the step at least 1 px.
				nNumberOfPoints = Math.Min(nTimeToShow/10, Instance.Height) ;
				nShowEvents = nTimeToShow / nNumberOfPoints ;
				nIncrementShow = Instance.Height / nNumberOfPoints ;
			}
			else
			{
				// Durations of 10 ms or less give a single full-height step on a 10 ms tick.
				nShowEvents = 10 ;
				nIncrementShow = Instance.Height ;
			} 

			if (nTimeToHide > 10)
			{
				nNumberOfPoints = Math.Min(nTimeToHide/10, Instance.Height) ;
				nHideEvents = nTimeToHide / nNumberOfPoints ;
				nIncrementHide = Instance.Height / nNumberOfPoints ;
			}
			else
			{
				nHideEvents = 10 ;
				nIncrementHide = Instance.Height ;
			} 

			switch (taskbarState)
			{
				case FormStates.hidden :
					taskbarState = FormStates.appearing;
					// The form is anchored 17 px from the right edge and 1 px above the bottom of
					// the working area.
					Instance.SetBounds(WorkAreaRectangle.Right - Instance.Width - 17, WorkAreaRectangle.Bottom-Instance.Height - 1, Instance.Width, Instance.Height) ;
					timer.Interval = nShowEvents ;
					timer.Start() ;
					ShowWindow(Instance.Handle, 4) ; // 4 -> SW_SHOWNA (Win APIs) show the form without focus
					break;

				case FormStates.appearing :
					Instance.Refresh() ;
					break;

				case FormStates.visible :
					timer.Stop() ;
					timer.Interval = nVisibleEvents ;
					timer.Start() ;
					Instance.Refresh() ;
					break ;

				// A new message during the slide-out snaps the form back into place and restarts
				// the full stay time.
				case FormStates.disappearing :
					timer.Stop() ;
					taskbarState = FormStates.visible ;
					Instance.SetBounds(WorkAreaRectangle.Right - Instance.Width - 17, WorkAreaRectangle.Bottom-Instance.Height - 1, Instance.Width, Instance.Height) ;
					timer.Interval = nVisibleEvents ;
					timer.Start() ;
					Instance.Refresh() ;
					break ;
			}
		}

		#region Control Events

		/// <summary>
		/// Cancelling the close keeps the shared Instance alive for later Show calls.
		/// </summary>
		private void FrmNotifier_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.Hide();
			e.Cancel = true ;
		}
			


		#endregion
	}
}
