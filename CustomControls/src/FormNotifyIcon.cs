/*
 * Shows the stored stock quantity as a balloon tip from a tray icon, then closes itself. Load
 * shows the balloon when the window is in Normal state; otherwise it starts a 1 ms timer. The
 * timer's Tick and the balloon's Closed and Clicked events all call timerCheckClose_Tick, which
 * closes the form. FormClosed then disposes the icon and the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomControls
{
	public class FormNotifyIcon : System.Windows.Forms.Form
	{
		private System.Windows.Forms.NotifyIcon ntfThongBao;
		private System.ComponentModel.IContainer components = null;
		private int soLuongNhap=0,soLuongXuat=0,soLuongTon=0;
		private string textBaloon;
		private System.Windows.Forms.Timer timerCheckClose;

		public FormNotifyIcon()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Convert.ToInt32 rounds to the nearest integer with ties to even, so 3.7 gives 4 and 2.5
		/// gives 2. A value outside the Int32 range throws OverflowException.
		/// </summary>
		public FormNotifyIcon(decimal slt)
		{
			soLuongTon = Convert.ToInt32(slt);
			InitializeComponent();
		}

		private void FormNotifyIcon_Load(object sender, System.EventArgs e)
		{
			if (this.DesignMode)
				return;
			textBaloon = string.Format("Số lượng tồn :{0} ",this.soLuongTon);
			// The form closes once the balloon is closed or clicked, or almost immediately when no
			// balloon is shown; the balloon is shown through the tray icon, not this form.
			if(this.WindowState == FormWindowState.Normal)
			{
				this.ntfThongBao.ShowBalloonTip(0,"Thông báo tồn",textBaloon,ToolTipIcon.Info);
			}
			else
			{
				this.timerCheckClose.Start();
			}
		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNotifyIcon));
			this.timerCheckClose = new System.Windows.Forms.Timer(this.components);
			this.ntfThongBao = new System.Windows.Forms.NotifyIcon(this.components);
			this.SuspendLayout();
			// 
			// timerCheckClose
			// 
			this.timerCheckClose.Interval = 1;
			this.timerCheckClose.Tick += new System.EventHandler(this.timerCheckClose_Tick);
			// 
			// ntfThongBao
			// 
			this.ntfThongBao.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.ntfThongBao.Icon = ((System.Drawing.Icon)(resources.GetObject("ntfThongBao.Icon")));
			this.ntfThongBao.Text = "notifyIcon1";
			this.ntfThongBao.Visible = true;
			this.ntfThongBao.BalloonTipClosed += new System.EventHandler(this.timerCheckClose_Tick);
			this.ntfThongBao.BalloonTipClicked += new System.EventHandler(this.timerCheckClose_Tick);
			// 
			// FormNotifyIcon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(393, 149);
			this.Name = "FormNotifyIcon";
			this.Text = "FormNotifyIcon";
			this.Load += new System.EventHandler(this.FormNotifyIcon_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormNotifyIcon_Paint);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormNotifyIcon_FormClosed);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hiding on each paint keeps the form window out of sight while the tray icon stays
		/// visible.
		/// </summary>
		private void FormNotifyIcon_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.Hide();
		}

		/// <summary>
		/// Any exception from Close is swallowed.
		/// </summary>
		private void timerCheckClose_Tick(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch (Exception)
			{
			}
			
		}

		/// <summary>
		/// Disposing the NotifyIcon removes its icon from the notification area.
		/// </summary>
		private void FormNotifyIcon_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.ntfThongBao.Dispose();
			this.Dispose();
		}
	}
}
