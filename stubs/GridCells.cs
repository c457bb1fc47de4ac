// A stand-in for the grid library that can't be had here (see README.md): cell models and the
// renderers that draw and host a cell's control, with only the members that the project's files call.
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
	public abstract class GridCellModelBase
	{
		public abstract GridCellRendererBase CreateRenderer(GridControlBase control);
	}

	public abstract class GridGenericControlCellModel : GridCellModelBase
	{
		protected GridGenericControlCellModel(GridModel grid)
		{
		}

		protected GridGenericControlCellModel(SerializationInfo info, StreamingContext context)
		{
		}
	}

	public abstract class GridCellRendererBase
	{
		internal readonly GridControlBase Grid;
		internal Control Control;

		internal GridCellRendererBase(GridControlBase grid)
		{
			Grid = grid;
		}

		protected internal bool SupportsFocusControl { get; set; }

		/// <summary>The style of the current cell while this renderer's control is live there.</summary>
		protected internal GridStyleInfo StyleInfo { get; internal set; }

		protected bool ShouldDrawFocused(int rowIndex, int colIndex)
		{
			GridCurrentCell current = ((GridControl)Grid).CurrentCell;
			return current.Renderer == this && current.Row == rowIndex && current.Col == colIndex;
		}

		protected internal virtual void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
		{
		}

		protected internal virtual void InitializeControlText(object controlValue)
		{
		}

		protected internal virtual Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
		{
			return innerBounds;
		}

		protected internal virtual void Dispose(bool disposing)
		{
		}
	}

	public class GridGenericControlCellRenderer : GridCellRendererBase
	{
		public GridGenericControlCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
			: base(grid)
		{
		}

		/// <summary>Attaches a control to the grid, to be placed by bounds; it stays visible, so that a tool
		/// strip paints its items, but lies far outside the grid, where nobody sees it.</summary>
		protected void FixControlParent(Control control)
		{
			control.Dock = DockStyle.None;
			control.Location = new Point(-10000, -10000);
			Grid.Controls.Add(control);
		}

		/// <summary>Names the control that goes live in the current cell; until then it is hidden.</summary>
		protected void SetControl(Control control)
		{
			FixControlParent(control);
			control.Visible = false;
			Control = control;
		}

		/// <summary>Draws the image of the cell's control; where the live control stands, it shows itself.</summary>
		protected internal override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
		{
			Control control = style.Control;
			if (control == null || ShouldDrawFocused(rowIndex, colIndex))
				return;
			control.Size = clientRectangle.Size;
			using (Bitmap image = new Bitmap(clientRectangle.Width, clientRectangle.Height))
			{
				control.DrawToBitmap(image, new Rectangle(Point.Empty, clientRectangle.Size));
				g.DrawImage(image, clientRectangle.Location);
			}
		}
	}

	public static class GridUtil
	{
		public static Size Max(Size a, Size b)
		{
			return new Size(Math.Max(a.Width, b.Width), Math.Max(a.Height, b.Height));
		}

		public static Rectangle CenterInRect(Rectangle rect, Size size)
		{
			return new Rectangle(rect.X + (rect.Width - size.Width) / 2, rect.Y + (rect.Height - size.Height) / 2, size.Width, size.Height);
		}
	}
}
