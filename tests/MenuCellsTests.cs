using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GridSample;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace GridSample.Tests
{
	public class MenuCellsTests
	{
		// Started as Main does, then shown, so that Form1_Load runs and the grid lays out.
		static GridControl Start()
		{
			Form1 form = new Form1();
			new MainForm(form);
			form.Show();
			// DoEvents pumps the queued messages, so the load handler and the first layout have
			// run before the grid is read.
			Application.DoEvents();
			return form.gridControl1;
		}

		// The edit strip, where it stands in the grid; the draw strip is kept outside.
		static MenuStrip LiveStrip(GridControl grid)
		{
			// SingleOrDefault throws if two strips were visible in the grid; the draw strip stays
			// at -10000,-10000 and never intersects it.
			return grid.Controls.OfType<MenuStrip>().SingleOrDefault(m => m.Visible && grid.ClientRectangle.IntersectsWith(m.Bounds));
		}

		static Bitmap Paint(GridControl grid)
		{
			Bitmap image = new Bitmap(grid.Width, grid.Height);
			grid.DrawToBitmap(image, new Rectangle(Point.Empty, grid.Size));
			return image;
		}

		// The inside of an unscrolled cell: a 35-pixel header column and a 25-pixel header row come first.
		static string CellPixels(Bitmap image, int row, int col)
		{
			// Rows are taken as 50 pixels and columns as 200, with a 2-pixel margin to skip grid
			// lines; cell (2,2), for example, reads x from 237 to 432 and y from 77 to 122.
			return string.Join(",", from y in Enumerable.Range(25 + (row - 1) * 50 + 2, 46)
				from x in Enumerable.Range(35 + (col - 1) * 200 + 2, 196)
				select image.GetPixel(x, y).ToArgb());
		}

		[Fact]
		public void StartShowsTheFourMenuCellsWithTheirItems()
		{
			GridControl grid = Start();
			Assert.Equal("Menu Cells...", grid.FindForm().Text);
			Assert.Equal(Color.Silver, grid.Properties.GridLineColor);
			string[] headings = { "first", "second", "third", "four" };
			int[,] cells = { { 2, 2 }, { 2, 4 }, { 4, 2 }, { 4, 4 } };
			for (int i = 0; i < 4; i++)
			{
				GridStyleInfo style = grid[cells[i, 0], cells[i, 1]];
				ToolStripMenuItem menu = new MenuCellStyleProperties(style).BaseMenu;
				Assert.Equal("Menu", style.CellType);
				Assert.Equal(headings[i], menu.Text);
				Assert.Equal(Enumerable.Range(1, 5).Select(n => headings[i] + " " + n), menu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
			}
		}

		[Fact]
		public void MenuCellsAreDrawnWithTheirOwnMenusAndPlainCellsStayBlank()
		{
			GridControl grid = Start();
			// With (1,1) current, no menu cell holds the live strip, so all four are painted as
			// images.
			grid.CurrentCell.MoveTo(1, 1);
			Bitmap image = Paint(grid);
			string[] menus = { CellPixels(image, 2, 2), CellPixels(image, 2, 4), CellPixels(image, 4, 2), CellPixels(image, 4, 4) };
			string blank = CellPixels(image, 3, 3);
			Assert.True(blank.Split(',').All(p => p == grid.BackColor.ToArgb().ToString()));
			Assert.DoesNotContain(blank, menus);
			Assert.Equal(4, menus.Distinct().Count());
		}

		[Fact]
		public void TheEditStripMovesWithTheCurrentCellAndHoldsItsMenu()
		{
			GridControl grid = Start();
			MenuStrip strip = LiveStrip(grid);
			// Column 2 starts at 35+200=235 and row 2 at 25+50=75; y 85 centers a 30-pixel strip
			// in the 50-pixel row.
			Assert.Equal(new Rectangle(235, 85, 200, 30), strip.Bounds);
			Assert.Equal("first", strip.Items[0].Text);

			// (2,4) was the last cell drawn through the draw strip; its heading must stay on the edit strip.
			Paint(grid);
			grid.CurrentCell.MoveTo(2, 4);
			Paint(grid);
			ToolStripMenuItem heading = (ToolStripMenuItem)strip.Items.Cast<ToolStripItem>().Single();
			Assert.Same(strip, LiveStrip(grid));
			Assert.Equal(new Rectangle(635, 85, 200, 30), strip.Bounds);
			Assert.Equal("second", heading.Text);
			Assert.Same(strip, heading.Owner);
			Assert.Equal(5, heading.DropDownItems.Count);

			grid.CurrentCell.MoveTo(3, 3);
			// MoveTo hides the old control first, then clears the renderer where the new cell has
			// no focus control.
			Assert.Null(LiveStrip(grid));
		}

		[Fact]
		public void HeaderCellsDoNotBecomeCurrent()
		{
			GridControl grid = Start();
			grid.CurrentCell.MoveTo(0, 2);
			grid.CurrentCell.MoveTo(2, 0);
			// MoveTo skips any cell whose style is not enabled, so (2,2) stays current.
			Assert.Equal("first", LiveStrip(grid).Items[0].Text);
		}

		[Fact]
		public void ScrollingByPixelsBringsColumnFourIntoViewWithItsEditStrip()
		{
			GridControl grid = Start();
			grid.CurrentCell.MoveTo(2, 4);
			HScrollBar bar = grid.Controls.OfType<HScrollBar>().Single();
			VScrollBar other = grid.Controls.OfType<VScrollBar>().Single();
			// Maximum − LargeChange + 1 is the farthest a user can scroll; in pixel mode every
			// scrolled column moves left by Value pixels, hence 635 − Value.
			bar.Value = bar.Maximum - bar.LargeChange + 1;
			MenuStrip strip = LiveStrip(grid);
			Assert.Equal(635 - bar.Value, strip.Left);
			Assert.True(strip.Right <= other.Left);
		}

		[Fact]
		public void MenuIsKeptPerCellAndDefaultsWhereUnset()
		{
			GridControl grid = Start();
			MenuCellStyleProperties own = new MenuCellStyleProperties(grid[4, 2]);
			// Cell (3,3) has no menu of its own, so BaseMenu falls back to the default one.
			MenuCellStyleProperties unset = (MenuCellStyleProperties)grid[3, 3];
			Assert.True(own.HasBaseMenu);
			Assert.Equal("third", ((MenuCellStyleProperties)grid[4, 2]).BaseMenu.Text);
			Assert.False(unset.HasBaseMenu);
			Assert.Equal("Default", unset.BaseMenu.Text);

			own.ResetBaseMenu();
			Assert.False(own.HasBaseMenu);
			Assert.Equal("Default", new MenuCellStyleProperties(grid[4, 2]).BaseMenu.Text);
		}
	}
}
