/*
 * Hosts one grid control on the window. The constructor builds and initializes the grid, turns on
 * themes and pixel scrolling, strips the OLE drag-and-drop options and puts the current cell at
 * (1,1). The Load handler sets silver grid lines. Other classes reach the grid through the public
 * field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace GridSample
{
	public class Form1 : System.Windows.Forms.Form
	{
		public GridControl gridControl1;
		private GridRangeInfo range = GridRangeInfo.Empty;

		public Form1()
		{
			InitializeComponent();

			this.ActiveControl = gridControl1;
			gridControl1.Initialize();
			gridControl1.ThemesEnabled = true;

			gridControl1.ControllerOptions &= ~(GridControllerOptions.OleDataSource | GridControllerOptions.OleDropTarget);
			gridControl1.CurrentCell.MoveTo(1,1);
			// Header cells are disabled through the shared base style, not cell by cell.
			gridControl1.BaseStylesMap["Header"].StyleInfo.Enabled= false;
			
			gridControl1.VScrollPixel = true;
			gridControl1.HScrollPixel = true;
		}


		protected override void Dispose(bool disposing)
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControl1 = new Syncfusion.Windows.Forms.Grid.GridControl();
			// 
			// gridControl1
			// 
			this.gridControl1.Location = new System.Drawing.Point(31, 53);
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size(726, 302);
			this.gridControl1.SmartSizeBox = false;
			this.gridControl1.TabIndex = 2;
			this.gridControl1.Text = "gridControl1";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(780, 554);
			this.Controls.Add(this.gridControl1);
			this.Name = "Form1";
			this.Text = "CalendarCells...";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private void Form1_Load(object sender, System.EventArgs e)
		{
			gridControl1.Properties.GridLineColor = System.Drawing.Color.Silver;
		}
	}
}
