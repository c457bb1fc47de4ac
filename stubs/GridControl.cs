// A stand-in for the grid library that can't be had here (see README.md): a grid that paints
// its cells through their cell models' renderers, scrolls, and keeps a current cell whose
// renderer's control is live. OLE drag-and-drop, selection, floating cells and themes are not
// rebuilt: their settings are only kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
	[Flags]
	public enum GridControllerOptions
	{
		OleDataSource = 1, OleDropTarget = 2, DragSelectRowOrColumn = 4, SelectCells = 8
	}

	public enum GridSelectionFlags
	{
		Any
	}

	public enum GridFloatCellsMode
	{
		OnDemandCalculation
	}

	public sealed class GridRangeInfo
	{
		public static readonly GridRangeInfo Empty = new GridRangeInfo();

		GridRangeInfo()
		{
		}
	}

	public class GridModel
	{
		internal GridModel()
		{
		}
	}

	public class GridProperties
	{
		public Color GridLineColor = SystemColors.ControlDark;

		internal GridProperties()
		{
		}
	}

	/// <summary>The sizes of the rows, or of the columns: a size stored for one, else the grid's default.</summary>
	public class GridRowColSizes
	{
		readonly Dictionary<int, int> stored = new Dictionary<int, int>();
		internal readonly ScrollBar Bar;
		internal readonly int Count;
		internal int Default;
		internal bool Pixel;

		internal GridRowColSizes(ScrollBar bar, int count, int headerSize, int defaultSize)
		{
			Bar = bar;
			Count = count;
			stored[0] = headerSize;
			Default = defaultSize;
		}

		public void ResetSize(int index)
		{
			stored.Remove(index);
		}

		internal int Size(int index)
		{
			int size;
			return stored.TryGetValue(index, out size) ? size : Default;
		}

		int Start(int index)
		{
			int start = 0;
			for (int i = 0; i < index; i++)
				start += Size(i);
			return start;
		}

		/// <summary>Where a row or column starts on screen; the header (index 0) does not scroll.</summary>
		internal int Position(int index)
		{
			return index == 0 ? 0 : Start(index) - (Pixel ? Bar.Value : Start(Bar.Value + 1) - Size(0));
		}

		internal int HitTest(int point)
		{
			for (int i = 0; i < Count; i++)
				if (point >= Position(i) && point < Position(i) + Size(i))
					return i;
			return -1;
		}

		/// <summary>The bar counts pixels or whole rows or columns; it shows only where they outgrow the view.</summary>
		internal void SetUpBar(int view)
		{
			int extent = Start(Count) - Size(0);
			Bar.Visible = extent > view;
			Bar.Maximum = Pixel ? extent - 1 : Count - 2;
			Bar.LargeChange = Pixel ? Math.Max(view, 1) : 1;
			Bar.SmallChange = Pixel ? 10 : 1;
		}
	}

	public class GridCurrentCell
	{
		readonly GridControl grid;
		internal int Row = -1, Col = -1;
		internal GridCellRendererBase Renderer;

		internal GridCurrentCell(GridControl grid)
		{
			this.grid = grid;
		}

		/// <summary>Makes an enabled cell current; where its renderer supports a focus control, that control goes live in the cell.</summary>
		public void MoveTo(int row, int col)
		{
			GridStyleInfo style = grid[row, col];
			if (!style.Enabled || row == Row && col == Col && !grid.ForceCurrentCellMoveTo)
				return;
			if (Renderer != null)
				Renderer.Control.Visible = false;
			Row = row;
			Col = col;
			Renderer = grid.GetRenderer(style);
			if (Renderer != null && Renderer.SupportsFocusControl)
			{
				Renderer.StyleInfo = style;
				Renderer.InitializeControlText(null);
				grid.LayoutCurrentCell();
				Renderer.Control.Visible = true;
			}
			else
				Renderer = null;
			grid.Invalidate();
		}
	}

	public class GridControlBase : Control
	{
		internal GridControlBase()
		{
		}
	}

	public class GridControl : GridControlBase, ISupportInitialize
	{
		readonly HScrollBar hBar = new HScrollBar();
		readonly VScrollBar vBar = new VScrollBar();
		readonly Dictionary<Point, GridStyleInfo> cells = new Dictionary<Point, GridStyleInfo>();
		readonly Dictionary<string, GridCellRendererBase> renderers = new Dictionary<string, GridCellRendererBase>();
		bool updating;

		public GridControl()
		{
			// The stand-in's own 8 rows and 6 columns, header row and column included.
			RowHeights = new GridRowColSizes(vBar, 8, 25, 20);
			ColWidths = new GridRowColSizes(hBar, 6, 35, 65);
			CurrentCell = new GridCurrentCell(this);
			BaseStylesMap = new Dictionary<string, GridBaseStyle> { { "Header", new GridBaseStyle(TableStyle) } };
			hBar.Dock = DockStyle.Bottom;
			vBar.Dock = DockStyle.Right;
			EventHandler scrolled = delegate { LayoutCurrentCell(); Invalidate(); };
			hBar.ValueChanged += scrolled;
			vBar.ValueChanged += scrolled;
			Controls.Add(hBar);
			Controls.Add(vBar);
			BackColor = SystemColors.Window;
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public bool ThemesEnabled { get; set; }
		public GridControllerOptions ControllerOptions { get; set; }
		public GridCurrentCell CurrentCell { get; }
		public Dictionary<string, GridBaseStyle> BaseStylesMap { get; }
		public bool VScrollPixel { get { return RowHeights.Pixel; } set { RowHeights.Pixel = value; } }
		public bool HScrollPixel { get { return ColWidths.Pixel; } set { ColWidths.Pixel = value; } }
		public bool SmartSizeBox { get; set; }
		public GridProperties Properties { get; } = new GridProperties();
		public GridStyleInfo TableStyle { get; } = new GridStyleInfo(GridStyleInfo.Default);
		public bool AllowDragSelectedCols { get; set; }
		public bool AllowDragSelectedRows { get; set; }
		public GridSelectionFlags AllowSelection { get; set; }
		public GridFloatCellsMode FloatCellsMode { get; set; }
		public Dictionary<string, GridCellModelBase> CellModels { get; } = new Dictionary<string, GridCellModelBase>();
		public GridModel Model { get; } = new GridModel();
		public int DefaultRowHeight { get { return RowHeights.Default; } set { RowHeights.Default = value; } }
		public int DefaultColWidth { get { return ColWidths.Default; } set { ColWidths.Default = value; } }
		public GridRowColSizes RowHeights { get; }
		public GridRowColSizes ColWidths { get; }
		public bool ForceCurrentCellMoveTo { get; set; }

		/// <summary>The style that the cell keeps, made on first read; header cells take the "Header" base style.</summary>
		public GridStyleInfo this[int row, int col]
		{
			get
			{
				GridStyleInfo style;
				Point key = new Point(col, row);
				if (!cells.TryGetValue(key, out style))
					cells[key] = style = new GridStyleInfo(row == 0 || col == 0 ? BaseStylesMap["Header"].StyleInfo : TableStyle);
				return style;
			}
		}

		/// <summary>The stand-in is set up by its constructor.</summary>
		public void Initialize()
		{
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		public void BeginUpdate()
		{
			updating = true;
		}

		public void EndUpdate(bool invalidate)
		{
			updating = false;
			PerformLayout();
			if (invalidate)
				Invalidate();
		}

		/// <summary>Each cell type's renderer, made once per grid by its model.</summary>
		internal GridCellRendererBase GetRenderer(GridStyleInfo style)
		{
			GridCellModelBase model;
			GridCellRendererBase renderer = null;
			if (CellModels.TryGetValue(style.CellType, out model) && !renderers.TryGetValue(style.CellType, out renderer))
				renderers[style.CellType] = renderer = model.CreateRenderer(this);
			return renderer;
		}

		internal Rectangle CellRect(int row, int col)
		{
			return new Rectangle(ColWidths.Position(col), RowHeights.Position(row), ColWidths.Size(col), RowHeights.Size(row));
		}

		/// <summary>Puts the current cell's live control where its renderer lays it out.</summary>
		internal void LayoutCurrentCell()
		{
			GridCellRendererBase renderer = CurrentCell.Renderer;
			if (renderer != null)
				renderer.Control.Bounds = renderer.OnLayout(CurrentCell.Row, CurrentCell.Col, renderer.StyleInfo, CellRect(CurrentCell.Row, CurrentCell.Col), new Rectangle[0]);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			RowHeights.SetUpBar(ClientSize.Height - RowHeights.Size(0) - hBar.Height);
			ColWidths.SetUpBar(ClientSize.Width - ColWidths.Size(0) - vBar.Width);
			LayoutCurrentCell();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (updating)
				return;
			// The last row and column come first, so the header row and column are drawn over scrolled cells.
			using (Pen pen = new Pen(Properties.GridLineColor))
				for (int row = RowHeights.Count - 1; row >= 0; row--)
					for (int col = ColWidths.Count - 1; col >= 0; col--)
					{
						Rectangle r = CellRect(row, col);
						GridStyleInfo style = this[row, col];
						if (row == 0 || col == 0)
						{
							e.Graphics.FillRectangle(SystemBrushes.Control, r);
							TextRenderer.DrawText(e.Graphics, col == 0 ? row == 0 ? "" : row.ToString() : ((char)('A' + col - 1)).ToString(),
								Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
						}
						else
							GetRenderer(style)?.OnDraw(e.Graphics, r, row, col, style);
						e.Graphics.DrawRectangle(pen, r.X - 1, r.Y - 1, r.Width, r.Height);
					}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			int row = RowHeights.HitTest(e.Y), col = ColWidths.HitTest(e.X);
			if (row >= 0 && col >= 0)
				CurrentCell.MoveTo(row, col);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData >= Keys.Left && keyData <= Keys.Down || base.IsInputKey(keyData);
		}

		/// <summary>The arrow keys move the current cell by one.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			int row = CurrentCell.Row + (e.KeyCode == Keys.Down ? 1 : e.KeyCode == Keys.Up ? -1 : 0);
			int col = CurrentCell.Col + (e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Left ? -1 : 0);
			if ((row != CurrentCell.Row || col != CurrentCell.Col) && row >= 0 && col >= 0 && row < RowHeights.Count && col < ColWidths.Count)
				CurrentCell.MoveTo(row, col);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				foreach (GridCellRendererBase renderer in renderers.Values)
					renderer.Dispose(true);
			base.Dispose(disposing);
		}
	}
}
