/*
 * Draws and edits "Menu" cells with two MenuStrip controls. drawMenu paints unfocused cells and is
 * refilled from each cell's BaseMenu before drawing. editMenu is the control registered with
 * SetControl and is filled by InitializeControlText when the cell becomes focused. Both are sized
 * to at least MenuCellModel.MenuControlSize, 200 by 30.
 */
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace GridSample
{
	public class MenuCellRenderer : GridGenericControlCellRenderer
	{

		#region Constructor
		MenuCellModel cm;
		MenuStrip drawMenu = new MenuStrip();
		MenuStrip editMenu = new MenuStrip();

		public MenuCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
			: base(grid, cellModel)
		{
			// AutoSize is off so the strips keep the bounds that drawing and layout give them.
			drawMenu.AutoSize = false;
			editMenu.AutoSize = false;
			cm = (MenuCellModel)cellModel;
			SupportsFocusControl = true;

			FixControlParent(drawMenu);

			SetControl(editMenu);
		}
		#endregion

		#region Deinitializer (dispose)
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				editMenu.Dispose();
				editMenu = null;
				drawMenu.Dispose();
				drawMenu = null;
				cm = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		// Draw the menu into the cell, using the edit menu when the cell has focus
		protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
		{
			// A 150 by 20 cell is still drawn as 200 by 30.
			clientRectangle.Size = GridUtil.Max(clientRectangle.Size, MenuCellModel.MenuControlSize);

			if (ShouldDrawFocused(rowIndex, colIndex))
				style.Control = editMenu;
			else
			{
				style.Control = drawMenu;
				MenuCellModel.InitializeMenu(drawMenu, style);
			}

			base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
		}

		protected override void InitializeControlText(object controlValue)
		{
			MenuCellModel.InitializeMenu(editMenu, this.StyleInfo);
		}

		// Position the menu when cell is on focus
		protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
		{
			Rectangle r = base.OnLayout(rowIndex, colIndex, style, innerBounds, buttonsBounds);
			r.Inflate(-1, -1);
			// Shrinks the area by one pixel per side, then centres a 200 by 30 rectangle in it;
			// Max keeps that minimum even when the area is smaller.
			r = GridUtil.CenterInRect(r, MenuCellModel.MenuControlSize);
			r.Size = GridUtil.Max(r.Size, MenuCellModel.MenuControlSize);
			return r;
		}

	}
}
