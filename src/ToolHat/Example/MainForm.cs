/*
 * Builds a window with a ToolHat bar docked at the top and a label beneath it. The bar holds Open,
 * Save and Bold buttons, with a splitter between Save and Bold. Every button click ends in
 * Button_Click, which writes the clicked caption into the label; Bold first toggles its own Pushed
 * state.
 */
using System;
using System.Windows.Forms;
using ToolHat;

namespace Example
{
	// a form with a toolbar of three buttons and a label that tells which one was clicked
	public class MainForm : System.Windows.Forms.Form
	{
		private ToolHat.ToolHat toolHat;
		private ToolHatButton openButton;
		private ToolHatButton saveButton;
		private ToolHatSplitter splitter;
		private ToolHatButton boldButton;
		private System.Windows.Forms.Label label;

		public MainForm()
		{
			this.toolHat = new ToolHat.ToolHat();
			this.openButton = new ToolHatButton();
			this.saveButton = new ToolHatButton();
			this.splitter = new ToolHatSplitter();
			this.boldButton = new ToolHatButton();
			this.label = new System.Windows.Forms.Label();

			this.openButton.Caption = "Open";
			// Buttons are 64 wide with 2-pixel gaps: Open spans 10 to 74, Save 76 to 140, and Bold
			// starts at 154, after the splitter.
			this.openButton.Location = new System.Drawing.Point(10, 0);
			this.openButton.Size = new System.Drawing.Size(64, 24);
			this.openButton.Click += new System.EventHandler(this.Button_Click);
			this.saveButton.Caption = "Save";
			this.saveButton.Location = new System.Drawing.Point(76, 0);
			this.saveButton.Size = new System.Drawing.Size(64, 24);
			this.saveButton.Click += new System.EventHandler(this.Button_Click);
			// The splitter's default size is 8 by 20, so at x 144 and y 2 it ends at 152 and sits
			// centred in the 24-high button row.
			this.splitter.Location = new System.Drawing.Point(144, 2);
			this.boldButton.Caption = "Bold";
			this.boldButton.Location = new System.Drawing.Point(154, 0);
			this.boldButton.Size = new System.Drawing.Size(64, 24);
			this.boldButton.Click += new System.EventHandler(this.BoldButton_Click);

			this.toolHat.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolHat.ControlList = new ToolHatButton[] {this.openButton, this.saveButton, this.boldButton};
			// Added after ControlList is assigned, since assigning that list leaves only its
			// buttons in the bar's Controls, as the tests check.
			this.toolHat.Controls.Add(this.splitter);

			this.label.Location = new System.Drawing.Point(10, 40);
			this.label.Size = new System.Drawing.Size(260, 20);
			this.label.Text = "Click a button";

			this.ClientSize = new System.Drawing.Size(300, 80);
			this.Controls.Add(this.label);
			this.Controls.Add(this.toolHat);
			this.Text = "ToolHat Example";
		}

		private void Button_Click(object sender, System.EventArgs e)
		{
			// The sender is cast to ToolHatButton, so this handler may only be attached to
			// ToolHatButton events.
			this.label.Text = ((ToolHatButton)sender).Caption + " clicked";
		}

		// bold stays down until it is clicked again
		private void BoldButton_Click(object sender, System.EventArgs e)
		{
			this.boldButton.Pushed = !this.boldButton.Pushed;
			this.Button_Click(sender, e);
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
