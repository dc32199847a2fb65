/*
 * Provides an hour and minute picker. The constructor fills the hour list with "00" to "23" and
 * the minute list with "00" to "59" and starts at 00:00. A selection change in either list goes
 * through OnSelected.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
	public partial class ucTime : UserControl
	{
		#region フィールド(Field)
		#endregion

        #region イベント(Event)
        /// <summary>
        /// Raised by OnSelected whenever the hour or minute selection changes while both lists show
        /// text.
        /// </summary>
        public event SelectedEventHandler SelectedChanged;
        #endregion

        #region デリゲート(Delegate)
        //値が変更された時
        public delegate void SelectedEventHandler(object sender, EventArgs e);
        #endregion

        #region 構築(Structure)
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public ucTime()
		{
			InitializeComponent();

            for (int ii = 0; ii < 24; ii++)
            {
				this.cmbHour.Items.Add(ii.ToString("00"));
            }
            for (int ii = 0; ii < 60; ii++)
            {
				this.cmbMin.Items.Add(ii.ToString("00"));
            }

			// These selections are made in the constructor, before any caller can subscribe, so
			// they raise no SelectedChanged.
			this.cmbHour.SelectedIndex = 0;
			this.cmbMin.SelectedIndex = 0;
		}
		#endregion

		#region イベント処理(EventProc)
		//選択項目が変更された時
		private void cmbHour_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.OnSelected(e);
		}
        private void cmbMin_SelectedIndexChanged(object sender, EventArgs e)
        {
			this.OnSelected(e);
        }
        private void cmbSec_SelectedIndexChanged(object sender, EventArgs e)
        {
			this.OnSelected(e);
        }

        #endregion

		#region メソッド(Method)
		protected void OnSelected(EventArgs e)
		{
			// The event is raised only when both lists have text and a handler is attached, so a
			// cleared list raises nothing.
			if (this.cmbHour.Text != string.Empty
				&& this.cmbMin.Text != string.Empty
				&& this.SelectedChanged != null)
			{
				this.SelectedChanged(this, e);
			}

        }
		#endregion
	}
}
