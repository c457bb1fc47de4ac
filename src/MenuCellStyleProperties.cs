/*
 * Stores a BaseMenu menu item inside a grid cell style as a registered custom style property. The
 * wrapper holds no data of its own, so any new instance over the same style reads and writes the
 * same value. That is how the form setup and InitializeMenu share each cell's menu.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Styles;
using System.Windows.Forms;
using System.ComponentModel;

namespace GridSample
{
	public class MenuCellStyleProperties : GridStyleInfoCustomProperties
	{
		static Type t = typeof(MenuCellStyleProperties);

		private static readonly StyleInfoProperty BaseMenuProperty = GridStyleInfoCustomProperties.CreateStyleInfoProperty(t, "BaseMenu");

		static MenuCellStyleProperties defaultObject;
		static MenuCellStyleProperties()
		{
			defaultObject = new MenuCellStyleProperties(GridStyleInfo.Default);
			// The Default instance wraps GridStyleInfo.Default and gives it a menu item with the
			// text "Default".
			defaultObject.BaseMenu = new System.Windows.Forms.ToolStripMenuItem("Default");
		}

		public static MenuCellStyleProperties Default
		{
			get { return defaultObject; }
		}

		public static void Initialize()
		{
		}

		public static explicit operator MenuCellStyleProperties(GridStyleInfo style)
		{
			return new MenuCellStyleProperties(style);
		}

		public MenuCellStyleProperties(GridStyleInfo style)
			: base(style)
		{
		}

		public MenuCellStyleProperties()
		{
		}
		public ToolStripMenuItem BaseMenu
		{
			// The cast holds because only the setter writes this property, and it takes only a
			// ToolStripMenuItem.
			get { return (ToolStripMenuItem)style.GetValue(BaseMenuProperty); }
			set { style.SetValue(BaseMenuProperty, value); }
		}

		public void ResetBaseMenu()
		{
			style.ResetValue(BaseMenuProperty);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeBaseMenu()
		{
			// Serialization is needed only when the style holds its own BaseMenu value.
			return style.HasValue(BaseMenuProperty);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasBaseMenu
		{
			get { return style.HasValue(BaseMenuProperty); }
		}
	}
}
