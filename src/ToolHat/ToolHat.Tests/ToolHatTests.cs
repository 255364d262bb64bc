/*
 * Renders ToolHat, ToolHatButton and ToolHatSplitter with DrawToBitmap and checks the colours of
 * chosen pixels, so each test pins down one part of the painted look. MouseButton reaches the
 * protected mouse handlers, letting a test walk a button through hover, press, drag-off and
 * release without a real mouse. The three fill colours below are shared by several tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

// the default.ico test changes the current folder, and the controls share one UI driver
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolHat.Tests
{
	public class ToolHatTests
	{
		private static readonly int back = Color.FromArgb(219, 216, 209).ToArgb();
		private static readonly int lit = Color.FromArgb(182, 189, 210).ToArgb();
		/// <summary>
		/// Pressed is lit darkened by 30 on each channel: 182, 189 and 210 minus 30 give 152, 159
		/// and 180.
		/// </summary>
		private static readonly int pressed = Color.FromArgb(152, 159, 180).ToArgb();

		// a button whose mouse events the test raises
		private class MouseButton : ToolHatButton
		{
			public void MoveIn() { this.OnMouseEnter(EventArgs.Empty); }
			public void MoveOut() { this.OnMouseLeave(EventArgs.Empty); }
			public void Press() { this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
			public void Release() { this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
		}

		private static Bitmap Draw(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			return bitmap;
		}

		// pixels of the text, right of x
		private static int TextPixels(Bitmap bitmap, int x)
		{
			int count = 0;
			for(; x < bitmap.Width; x++)
				for(int y = 0; y < bitmap.Height; y++)
				{
					Color c = bitmap.GetPixel(x, y);
					if(c.R < 60 && c.G < 60 && c.B < 60)
						count++;
				}
			return count;
		}

		[Fact]
		public void ToolHatPaintsGripAndBottomEdge()
		{
			ToolHat bar = new ToolHat();
			Bitmap bitmap = Draw(bar);
			Assert.Equal(Color.DarkGray.ToArgb(), bitmap.GetPixel(3, 2).ToArgb());
			Assert.Equal(back, bitmap.GetPixel(3, 3).ToArgb());
			Assert.Equal(back, bitmap.GetPixel(3, bar.Height - 4).ToArgb());
			Assert.Equal(back, bitmap.GetPixel(100, bar.Height - 3).ToArgb());
			// Row Height - 3 still has the fill colour, while the last row keeps the system
			// control colour rather than the fill.
			Assert.Equal(SystemColors.Control.ToArgb(), bitmap.GetPixel(100, bar.Height - 1).ToArgb());
		}

		[Fact]
		public void ControlListReplacesTheToolbarsButtons()
		{
			ToolHat bar = new ToolHat();
			ToolHatButton first = new ToolHatButton();
			ToolHatButton second = new ToolHatButton();
			bar.ControlList = new ToolHatButton[] {first};
			bar.ControlList = new ToolHatButton[] {second};
			// Assert.Single fails unless Controls holds exactly one control and returns it, so the
			// button from the first list is gone.
			Assert.Same(second, Assert.Single(bar.Controls));
		}

		[Fact]
		public void ButtonPaintsNormalLitPressedAndPushed()
		{
			MouseButton button = new MouseButton();
			Assert.Equal(back, Draw(button).GetPixel(1, 1).ToArgb());
			button.MoveIn();
			Bitmap bitmap = Draw(button);
			Assert.Equal(lit, bitmap.GetPixel(1, 1).ToArgb());
			Assert.Equal(Color.DarkSlateBlue.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
			button.Press();
			Assert.Equal(pressed, Draw(button).GetPixel(1, 1).ToArgb());
			// held but dragged off: drawn normal
			button.MoveOut();
			Assert.Equal(back, Draw(button).GetPixel(1, 1).ToArgb());
			button.MoveIn();
			button.Release();
			Assert.Equal(lit, Draw(button).GetPixel(1, 1).ToArgb());
			button.MoveOut();
			// a shown button repaints when code pushes it
			bool invalidated = false;
			button.CreateControl();
			button.Invalidated += delegate { invalidated = true; };
			button.Pushed = true;
			Assert.True(invalidated);
			Assert.Equal(pressed, Draw(button).GetPixel(1, 1).ToArgb());
		}

		[Fact]
		public void ButtonPaintsItsCaptionAfterItsIcon()
		{
			ToolHatButton button = new ToolHatButton();
			button.Size = new Size(80, 24);
			Assert.Equal(0, TextPixels(Draw(button), 0));
			button.Caption = "Open";
			Bitmap bitmap = Draw(button);
			Assert.Equal(Color.FromArgb(70, 130, 180).ToArgb(), bitmap.GetPixel(12, 12).ToArgb());
			int text = TextPixels(bitmap, 0);
			Assert.True(text > 0);
			// Equal counts from column 0 and from the icon width plus 7 mean every dark pixel lies
			// right of that point; with the 16-wide default icon that is column 23.
			Assert.Equal(text, TextPixels(bitmap, button.MyIcon.Width + 7));
		}

		[Fact]
		public void ButtonLoadsDefaultIconWhereFound()
		{
			string folder = Environment.CurrentDirectory;
			// the tests run in their output folder, where the build copied default.ico
			Assert.Equal(new Size(16, 16), new ToolHatButton().MyIcon.Size);
			// A fresh empty temp folder as the current directory leaves default.ico unfound, so
			// the button is built with no icon.
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			try
			{
				Assert.Null(new ToolHatButton().MyIcon);
			}
			finally
			{
				// Restoring the folder matters because other tests build buttons that rely on the
				// default icon.
				Environment.CurrentDirectory = folder;
			}
		}

		[Fact]
		public void SplitterHasItsSizeAndPaintsItsLine()
		{
			ToolHatSplitter splitter = new ToolHatSplitter();
			Assert.Equal(new Size(8, 20), splitter.Size);
			Bitmap bitmap = Draw(splitter);
			// Column 0 at mid-height row 10 carries the gray line, and the next column is already
			// fill.
			Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(0, 10).ToArgb());
			Assert.Equal(back, bitmap.GetPixel(1, 10).ToArgb());
		}
	}
}
