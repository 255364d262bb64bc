/*
 * Draws a flat toolbar button with an optional icon and caption whose look follows the mouse. The
 * mouse enter, leave, down and up handlers only set the mouseOver and buttondown flags and call
 * Invalidate, so the Paint handler redraws from those flags plus the Pushed state. Caption and
 * MyIcon store the value without invalidating, so a new text or icon shows at the next repaint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ToolHat
{
	[DefaultEvent("Click")]
	public class ToolHatButton : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;

		private string caption = "";
		public Icon icon;
		public string iconFile = "";

		private bool mouseOver = false;
		private bool buttondown = false;
		private bool depressed = false;

		public ToolHatButton()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			//try to load the default icon
			try
			{
				// A relative path, so the file is looked up from the process's current directory;
				// if loading throws, icon stays null and Paint draws the caption alone.
				icon = new Icon("default.ico");
			}
			catch
			{
				icon = null;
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
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "ToolHatButton";
			this.Size = new System.Drawing.Size(24, 24);
			this.Load += new System.EventHandler(this.ToolHatButton_Load);
			this.SizeChanged += new System.EventHandler(this.ToolHatButton_SizeChanged);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ToolHatButton_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolHatButton_Paint);
			this.MouseEnter += new System.EventHandler(this.ToolHatButton_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.ToolHatButton_MouseLeave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolHatButton_MouseDown);

		}
		#endregion

		#region Properties

		public bool Pushed
		{
			get{return depressed;}
			// Invalidate so a latched or released state shows at once rather than on the next
			// mouse event.
			set{depressed = value; this.Invalidate();}
		}

		public string Caption
		{
			get{return caption;}
			set
			{
				caption = value;
			}
		}

		public Icon MyIcon
		{
			get{return icon;}
			set
			{
				icon = value;
			}
		}

		#endregion
		
		#region Events

		//mouse over
		private void ToolHatButton_MouseEnter(object sender, EventArgs e)
		{
			mouseOver = true;
			this.Invalidate();
		}

		//mouse leaves
		private void ToolHatButton_MouseLeave(object sender, EventArgs e)
		{
			mouseOver = false;
			this.Invalidate();
		}

		#endregion

		//button load
		private void ToolHatButton_Load(object sender, System.EventArgs e)
		{
		}
		
		// draw button
        private void ToolHatButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {			
            // Pressed look needs the button held with the pointer still inside, or Pushed set;
            // dragging off while held has mouseOver false and buttondown true, so neither of the
            // first two branches matches and the normal look is drawn.
            if((buttondown && mouseOver) || (depressed))
            {
                Pen p = new Pen(new SolidBrush(Color.DarkSlateBlue), 1);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(152,159,180)),0,0,this.Width,this.Height);
                if(icon !=null)
                    e.Graphics.DrawIcon(icon,4,this.Height/2-icon.Height/2);
                e.Graphics.DrawLine(p, new Point(0,0),new Point(this.Width-1,0));
                e.Graphics.DrawLine(p, new Point(0,0),new Point(0,this.Height-1));
                e.Graphics.DrawLine(p, new Point(0,this.Height-1),new Point(this.Width-1,this.Height-1));
                e.Graphics.DrawLine(p, new Point(this.Width-1,0),new Point(this.Width-1,this.Height-1));
            }
            else if(mouseOver)
            {
                Pen p = new Pen(new SolidBrush(Color.DarkSlateBlue), 1);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(182,189,210)),0,0,this.Width,this.Height);
                if(icon !=null)
                    e.Graphics.DrawIcon(icon,3,this.Height/2-icon.Height/2-1);
                e.Graphics.DrawLine(p, new Point(0,0),new Point(this.Width-1,0));
                e.Graphics.DrawLine(p, new Point(0,0),new Point(0,this.Height-1));
                e.Graphics.DrawLine(p, new Point(0,this.Height-1),new Point(this.Width-1,this.Height-1));
                e.Graphics.DrawLine(p, new Point(this.Width-1,0),new Point(this.Width-1,this.Height-1));
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(219,216,209)),0,0,this.Width,this.Height);
                if(icon !=null)
                    e.Graphics.DrawIcon(icon,4,this.Height/2-icon.Height/2);
            }
			
			// The caption is top-aligned with the icon, 7 pixels to its right; for a 16-pixel icon
			// in a 24-pixel button that gives x = 23 and y = 12 - 8 = 4.
			if (icon!=null)
			{
				e.Graphics.DrawString(caption, new Font("tahoma",8),new SolidBrush(Color.Black),new PointF(icon.Width+7,this.Height/2-icon.Height/2));
			}
			else
			{
				e.Graphics.DrawString(caption, new Font("tahoma",8),new SolidBrush(Color.Black),new PointF(2,4));
			}
        }

		//if button down, draw pressed state
		private void ToolHatButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttondown = true;
			this.Invalidate();
		}

		//if button released, draw normal state
		private void ToolHatButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Cleared wherever the pointer is, so the next paint drops the pressed look unless
			// Pushed is set.
			buttondown = false;
			this.Invalidate();
		}

		//	 invalidate the control if the size changes, to make it re-draw itself
		private void ToolHatButton_SizeChanged(object sender, System.EventArgs e)
		{
			// Paint uses Width and Height for the fill and border, so a resize needs a full
			// redraw.
			this.Invalidate();
		}

	}


}
