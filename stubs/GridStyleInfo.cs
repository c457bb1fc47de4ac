// A stand-in for the grid library that can't be had here (see README.md): the cell styles
// and their value store, with only the members that the project's files call.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Styles;

namespace Syncfusion.Styles
{
	/// <summary>The key of one value in a style's store.</summary>
	public sealed class StyleInfoProperty
	{
		internal StyleInfoProperty()
		{
		}
	}
}

namespace Syncfusion.Windows.Forms.Grid
{
	public class GridStyleInfo
	{
		static readonly StyleInfoProperty CellTypeProperty = new StyleInfoProperty(), ControlProperty = new StyleInfoProperty(),
			EnabledProperty = new StyleInfoProperty(), FloatCellProperty = new StyleInfoProperty();

		/// <summary>Last in every chain of base styles; it holds the value of each property that no style sets.</summary>
		public static readonly GridStyleInfo Default = new GridStyleInfo(null) { CellType = "Static", Enabled = true, FloatCell = false };

		readonly Dictionary<StyleInfoProperty, object> values = new Dictionary<StyleInfoProperty, object>();
		readonly GridStyleInfo baseStyle;

		internal GridStyleInfo(GridStyleInfo baseStyle)
		{
			this.baseStyle = baseStyle;
		}

		public string CellType { get { return (string)GetValue(CellTypeProperty); } set { SetValue(CellTypeProperty, value); } }
		public Control Control { get { return (Control)GetValue(ControlProperty); } set { SetValue(ControlProperty, value); } }
		public bool Enabled { get { return (bool)GetValue(EnabledProperty); } set { SetValue(EnabledProperty, value); } }
		public bool FloatCell { get { return (bool)GetValue(FloatCellProperty); } set { SetValue(FloatCellProperty, value); } }

		/// <summary>The cell's own value, else the nearest base style's.</summary>
		public object GetValue(StyleInfoProperty property)
		{
			object value;
			for (GridStyleInfo s = this; s != null; s = s.baseStyle)
				if (s.values.TryGetValue(property, out value))
					return value;
			return null;
		}

		public void SetValue(StyleInfoProperty property, object value)
		{
			values[property] = value;
		}

		public void ResetValue(StyleInfoProperty property)
		{
			values.Remove(property);
		}

		public bool HasValue(StyleInfoProperty property)
		{
			return values.ContainsKey(property);
		}
	}

	/// <summary>Custom properties read and write their values in the style they are bound to.</summary>
	public class GridStyleInfoCustomProperties
	{
		protected GridStyleInfo style;

		public GridStyleInfoCustomProperties(GridStyleInfo style)
		{
			this.style = style;
		}

		public GridStyleInfoCustomProperties()
			: this(new GridStyleInfo(GridStyleInfo.Default))
		{
		}

		/// <summary>Each call makes a new key; the type and name only tell the reader whose it is.</summary>
		public static StyleInfoProperty CreateStyleInfoProperty(Type type, string name)
		{
			return new StyleInfoProperty();
		}
	}

	public class GridBaseStyle
	{
		public readonly GridStyleInfo StyleInfo;

		internal GridBaseStyle(GridStyleInfo baseStyle)
		{
			StyleInfo = new GridStyleInfo(baseStyle);
		}
	}
}
