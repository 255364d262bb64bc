using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ToolHat
{
	public class ToolHatSplitter : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ToolHatSplitter()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Set after InitializeComponent, which would otherwise leave the designer size of 12
			// by 24.
			this.Height = 20;
			this.Width = 8;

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
			this.Name = "ToolHatSplitter";
			this.Size = new System.Drawing.Size(12, 24);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolHatSplitter_Paint);

		}
		#endregion

		private void ToolHatSplitter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Only a one pixel gray line at x = 0 is drawn; the rest shows BackColor.
			e.Graphics.FillRectangle(new SolidBrush(Color.Gray),0,0,1,this.Height);
		}
	}
}
