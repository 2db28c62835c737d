using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
	public class FlexBorderPanel : Panel
	{
		[
		Bindable(true),
		Category("Border Options"),
		Description("Specifies the sides of the panel to apply a three-dimensional border to."),
		DefaultValue(Border3DSide.All),
		]
		//Defines which sides of the panel will display the 3D border
		private Border3DSide borderSide = Border3DSide.All;

		[
		Bindable(true),
		Category("Border Options"),
		Description("Specifies the style of the three-dimensional border."),
		DefaultValue(Border3DStyle.Etched),
		]
		//Defines the 3D border's style,one can be using Etched,RasiedInner,RasiedOuter,SunkenInner,SunkenOuter
		private Border3DStyle border3DStyle = Border3DStyle.Etched;

		public Border3DSide BorderSide
		{
			get{return borderSide;}
			set
			{
				if(borderSide != value)
				{
					borderSide = value;
					// Repaint only when the value actually changes, so redundant assignments cost
					// nothing.
					this.Invalidate();
				}
			}
		}

		public Border3DStyle Border3DStyle
		{
			get{return border3DStyle;}
			set
			{
				if(border3DStyle != value)
				{
					border3DStyle = value;
					this.Invalidate();
				}
			}
		}

		//Constructor for the control, sets the defaults
		public FlexBorderPanel()
		{
			borderSide = Border3DSide.All;
			border3DStyle = Border3DStyle.Etched;
			// The panel's own border is turned off so only the 3D border drawn in OnPaint is
			// visible.
			BorderStyle = System.Windows.Forms.BorderStyle.None;
		}
		//Called when the control's size is changed, the control is invalidated
		//causing a repaint.
		protected override void OnResize(EventArgs e)
		{
			// The border follows ClientRectangle, so the whole control must repaint on resize or
			// stale edges remain.
			this.Invalidate();
			base.OnResize(e);
		}

		//Called when the control is painted, if we have either a zero length
		//height or width don't do anything.  If everything's there to display
		//then draw the 3D border on the panel, and overwrite any other previous
		//border which may have been there.
		protected override void OnPaint(PaintEventArgs e)
		{
			// Skip painting when there is no area to draw into.
			if(Width == 0 || Height == 0)return;
			base.OnPaint (e);
			// Drawn after base painting so the border sits on top of the background.
			ControlPaint.DrawBorder3D (e.Graphics, ClientRectangle, border3DStyle, borderSide);
		}
		//Dispose of any resources we don't need anymore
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

		#region Designer Generated Code

		
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
