/*
 * Makes the grid show no visible selection: selected cells keep their normal colors, and rows are
 * painted without a focus rectangle.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// DataGridView の概要の説明です
/// </summary>

public class DispDataGridView : System.Windows.Forms.DataGridView
{
	public DispDataGridView()
	{
	}

	protected override void OnSelectionChanged(EventArgs e)
	{
		// 選択色の解除（背景、前景）
		this.DefaultCellStyle.SelectionForeColor = this.DefaultCellStyle.ForeColor;
		this.DefaultCellStyle.SelectionBackColor = this.DefaultCellStyle.BackColor;

		// A cell-level style overrides the default one, so the current cell's own colors are reset
		// too.
		if ((this.CurrentCell != null)) {
			this.CurrentCell.Style.SelectionForeColor = this.CurrentCell.Style.ForeColor;
			this.CurrentCell.Style.SelectionBackColor = this.CurrentCell.Style.BackColor;
		}	

		base.OnSelectionChanged(e);
	} 
	
	protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
	{
		e.PaintParts &= ~DataGridViewPaintParts.Focus;

		//親を呼び出す
		base.OnRowPrePaint(e);
	}
}
