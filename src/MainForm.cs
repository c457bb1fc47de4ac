/*
 * Main creates the form, wraps it in a MainForm whose constructor configures the grid, then runs
 * the form; the MainForm instance is not kept because all its work happens during construction.
 * InitializeForm batches its changes between BeginUpdate and EndUpdate. It registers the "Menu"
 * cell model and turns four cells into menu cells, each holding a top-level menu item with five
 * drop-down children stored through MenuCellStyleProperties. It then resizes those rows and
 * columns and makes (2,2) the current cell.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace GridSample
{
	public class MainForm 
	{
		private GridControl gridControl1 ;
	
		private Form1 form;
	
		public MainForm(Form1 form)
		{
			this.form = form;
			gridControl1 = form.gridControl1 ;
			// Must run after gridControl1 is copied from the form, since InitializeForm works only
			// through that field.
			InitializeForm();
		}
		
		[STAThread]
		public static void Main()
		{
			Form1 f = new Form1();
			
			new MainForm(f);
			
			Application.Run(f);
		}

		private void InitializeForm()
		{
			// Replaces the title set in Form1's designer code.
			form.Text = "Menu Cells...";
			gridControl1.BeginUpdate();
			
			
			gridControl1.TableStyle.FloatCell = true;
			gridControl1.AllowDragSelectedCols =false;
			gridControl1.AllowDragSelectedRows =false;
			gridControl1.AllowSelection = GridSelectionFlags.Any;
			// Together with the two lines above, this stops dragging of selected rows and columns,
			// drag-selecting whole rows or columns, OLE data source and the SelectCells controller
			// option.
			gridControl1.ControllerOptions &= ~(GridControllerOptions.DragSelectRowOrColumn | GridControllerOptions.OleDataSource | GridControllerOptions.SelectCells);
			gridControl1.FloatCellsMode = GridFloatCellsMode.OnDemandCalculation;
			
			
			// The name "Menu" must match the CellType strings set below, or those cells would have
			// no model to render them.
			gridControl1.CellModels.Add("Menu", new MenuCellModel( gridControl1.Model));
			
			#region Cell (2,2)
			// The settings made through this returned style are expected to reach the cell at row
			// 2, column 2.
			GridStyleInfo style = gridControl1[2,2];
			
			style.CellType = "Menu";
			
			// The wrapper keeps no data of its own; setting BaseMenu on it stores the item inside
			// style.
			MenuCellStyleProperties properties = new MenuCellStyleProperties( style );
			
			// Only the top-level item turns off AutoSize and is fixed at 190 by 45; the five
			// children keep automatic sizing and appear when the item is opened.
			System.Windows.Forms.ToolStripMenuItem items = new System.Windows.Forms.ToolStripMenuItem();
			items.Text = "first";
			items.AutoSize =false;
			items.Width = 190;
			items.Height = 45;
			
			System.Windows.Forms.ToolStripMenuItem items1 = new System.Windows.Forms.ToolStripMenuItem();
			items1.Text = "first 1";
			
			System.Windows.Forms.ToolStripMenuItem items2 = new System.Windows.Forms.ToolStripMenuItem();
			items2.Text = "first 2";
			
			System.Windows.Forms.ToolStripMenuItem items3 = new System.Windows.Forms.ToolStripMenuItem();
			items3.Text = "first 3";
			
			System.Windows.Forms.ToolStripMenuItem items4 = new System.Windows.Forms.ToolStripMenuItem();
			items4.Text = "first 4";
			
			System.Windows.Forms.ToolStripMenuItem items5 = new System.Windows.Forms.ToolStripMenuItem();
			items5.Text = "first 5";
			
			items.DropDownItems.Add( items1);
			items.DropDownItems.Add( items2);
			items.DropDownItems.Add( items3);
			items.DropDownItems.Add( items4);
			items.DropDownItems.Add( items5);
			
			properties.BaseMenu = items;
			
			#endregion 
			
			#region Cell (2,4)
			// The same pattern repeats for the next three cells, reusing style and properties but
			// building a separate item tree for each cell.
			style = gridControl1[2,4];
			
			style.CellType = "Menu";
			
			properties = new MenuCellStyleProperties( style );
			
			System.Windows.Forms.ToolStripMenuItem items10 = new System.Windows.Forms.ToolStripMenuItem();
			items10.Text = "second";
			items10.AutoSize =false;
			items10.Width = 190;
			items10.Height = 45;
			
			System.Windows.Forms.ToolStripMenuItem items11 = new System.Windows.Forms.ToolStripMenuItem();
			items11.Text = "second 1";
			
			System.Windows.Forms.ToolStripMenuItem items12 = new System.Windows.Forms.ToolStripMenuItem();
			items12.Text = "second 2";
			
			System.Windows.Forms.ToolStripMenuItem items13 = new System.Windows.Forms.ToolStripMenuItem();
			items13.Text = "second 3";
			
			System.Windows.Forms.ToolStripMenuItem items14 = new System.Windows.Forms.ToolStripMenuItem();
			items14.Text = "second 4";
			
			System.Windows.Forms.ToolStripMenuItem items15 = new System.Windows.Forms.ToolStripMenuItem();
			items15.Text = "second 5";
			
			items10.DropDownItems.Add( items11);
			items10.DropDownItems.Add( items12);
			items10.DropDownItems.Add( items13);
			items10.DropDownItems.Add( items14);
			items10.DropDownItems.Add( items15);
			
			properties.BaseMenu = items10;
			#endregion 
			
			#region Cell (4,2)
			style = gridControl1[4,2];
			
			style.CellType = "Menu";
			
			properties = new MenuCellStyleProperties( style );
			
			System.Windows.Forms.ToolStripMenuItem items20 = new System.Windows.Forms.ToolStripMenuItem();
			items20.Text = "third";
			items20.AutoSize =false;
			items20.Width = 190;
			items20.Height = 45;
			
			System.Windows.Forms.ToolStripMenuItem items21 = new System.Windows.Forms.ToolStripMenuItem();
			items21.Text = "third 1";
			
			System.Windows.Forms.ToolStripMenuItem items22 = new System.Windows.Forms.ToolStripMenuItem();
			items22.Text = "third 2";
			
			System.Windows.Forms.ToolStripMenuItem items23 = new System.Windows.Forms.ToolStripMenuItem();
			items23.Text = "third 3";
			
			System.Windows.Forms.ToolStripMenuItem items24 = new System.Windows.Forms.ToolStripMenuItem();
			items24.Text = "third 4";
			
			System.Windows.Forms.ToolStripMenuItem items25 = new System.Windows.Forms.ToolStripMenuItem();
			items25.Text = "third 5";
			
			items20.DropDownItems.Add( items21);
			items20.DropDownItems.Add( items22);
			items20.DropDownItems.Add( items23);
			items20.DropDownItems.Add( items24);
			items20.DropDownItems.Add( items25);
			
			properties.BaseMenu = items20;
			
			#endregion 
			
			#region Cell (4,4)
			style = gridControl1[4,4];
			
			style.CellType = "Menu";
			
			properties = new MenuCellStyleProperties( style );
			
			System.Windows.Forms.ToolStripMenuItem items30 = new System.Windows.Forms.ToolStripMenuItem();
			items30.Text = "four";
			items30.AutoSize =false;
			items30.Width = 190;
			items30.Height = 45;
			
			System.Windows.Forms.ToolStripMenuItem items31 = new System.Windows.Forms.ToolStripMenuItem();
			items31.Text = "four 1";
			
			System.Windows.Forms.ToolStripMenuItem items32 = new System.Windows.Forms.ToolStripMenuItem();
			items32.Text = "four 2";
			
			System.Windows.Forms.ToolStripMenuItem items33 = new System.Windows.Forms.ToolStripMenuItem();
			items33.Text = "four 3";
			
			System.Windows.Forms.ToolStripMenuItem items34 = new System.Windows.Forms.ToolStripMenuItem();
			items34.Text = "four 4";
			
			System.Windows.Forms.ToolStripMenuItem items35 = new System.Windows.Forms.ToolStripMenuItem();
			items35.Text = "four 5";
			
			items30.DropDownItems.Add( items31);
			items30.DropDownItems.Add( items32);
			items30.DropDownItems.Add( items33);
			items30.DropDownItems.Add( items34);
			items30.DropDownItems.Add( items35);
			
			properties.BaseMenu = items30;
			
			#endregion 
			
			//adjust row heights and column widths
			gridControl1.DefaultRowHeight = 50;
			// Rows 2 and 4 and columns 2 and 4 are reset so they take these defaults of 50 and
			// 200, large enough for the 200 by 30 menu control.
			gridControl1.DefaultColWidth = 200;
			gridControl1.RowHeights.ResetSize( 2);
			gridControl1.RowHeights.ResetSize( 4);
			gridControl1.ColWidths.ResetSize( 2);
			gridControl1.ColWidths.ResetSize( 4);

			// Closes the batch opened by BeginUpdate; the true argument asks the grid to refresh.
			gridControl1.EndUpdate(true);
			
			gridControl1.ForceCurrentCellMoveTo = true;
			// With (2,2) current, the renderer shows its edit menu in that cell and the plain
			// drawn menu in the other three.
			gridControl1.CurrentCell.MoveTo( 2, 2 );
		}
	}
}
