using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using Syncfusion.Styles;

namespace GridSample
{
	/// <summary>
	/// Hosts a MenuStrip in a cell; each cell's heading item comes from the BaseMenu custom style
	/// property.
	/// </summary>
	public class MenuCellModel : GridGenericControlCellModel
	{

		#region Constructors
		public MenuCellModel(GridModel grid)
			: base(grid)
		{
		}

		protected MenuCellModel(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		#endregion

		#region GenericControlCellModel implementation
		public override GridCellRendererBase CreateRenderer(GridControlBase control)
		{
			return new MenuCellRenderer(control, this);
		}
		#endregion

		#region Implementation
		private static Size menuControlSize = Size.Empty;

		/// <summary>
		/// This can be made to be dynamic but we keep it simple for this example by using a constant for size.
		/// </summary>
		public static Size MenuControlSize
		{
			// The getter rewrites the shared static every call, so the size stays 200 x 30
			// whatever a caller did to it.
			get
			{
				menuControlSize.Width = 200;
				menuControlSize.Height = 30;
				return menuControlSize;
			}
		}

		/// <summary>
		/// Clears first so redrawing the same strip for another cell does not pile up headings.
		/// </summary>
		public static void InitializeMenu(MenuStrip c, GridStyleInfo style)
		{
			MenuCellStyleProperties props = new MenuCellStyleProperties(style);
			c.Items.Clear();
			// Setting Owner takes the item off the strip that held it; Mono's Items.Add would leave it listed there too.
			props.BaseMenu.Owner = c;
		}
		#endregion
	}
}
