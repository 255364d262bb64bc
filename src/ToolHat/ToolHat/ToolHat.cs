using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ToolHat
{
	public class ToolHat : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		[TypeConverter(typeof(ToolHatButton))]
		private ToolHatButton[] controlList = new ToolHatButton[0];

		public ToolHat()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();		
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
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(216)), ((System.Byte)(209)));
			this.Name = "ToolHat";
			this.Size = new System.Drawing.Size(288, 26);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolHat_Paint);

		}
		#endregion

		private void ToolHat_Paint(object sender, System.Windows.Forms.PaintEventArgs e) 
		{
			SolidBrush brSolid = new SolidBrush(Color.DarkGray);
			Pen p = new Pen(brSolid,1);

			// Grip lines sit every 2 pixels from y = 2 while y < Height - 4. At the default height
			// of 26 that is y = 2, 4, … 20, which makes ten lines.
			for(int y = 2; y<this.Height-4;y=y+2)
			{
				e.Graphics.DrawLine(p, new Point(2,y),new Point(5,y));
			}
			// Repaints the bottom 2 pixel strip across the full width in the system control color.
			e.Graphics.FillRectangle(new SolidBrush(SystemColors.Control),0,this.Height-2,this.Width,2);
		}

		public ToolHatButton[] ControlList
		{
			get{return controlList;}
			// The old buttons must leave Controls before the array is replaced, or they stay on
			// the toolbar as child controls.
			set
			{
				// take off the old buttons, put the new ones on the toolbar
				foreach(ToolHatButton button in controlList)
					this.Controls.Remove(button);
				controlList = value;
				this.Controls.AddRange(controlList);
			}
		}
	}
}
