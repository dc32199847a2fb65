/*
 * Designer part of ucPeriod2: the start group (date picker and ucTime) on the left and the end group
 * on the right.
 */
namespace AnalysisMD.uc
{
    partial class ucPeriod2
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpStart = new System.Windows.Forms.GroupBox();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.ucStartTime = new AnalysisMD.uc.ucTime();
            this.gpEnd = new System.Windows.Forms.GroupBox();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.ucEndTime = new AnalysisMD.uc.ucTime();
            this.gpStart.SuspendLayout();
            this.gpEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpStart
            // 
            this.gpStart.Controls.Add(this.ucStartTime);
            this.gpStart.Controls.Add(this.dtStart);
            this.gpStart.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpStart.Location = new System.Drawing.Point(3, 3);
            this.gpStart.Name = "gpStart";
            this.gpStart.Size = new System.Drawing.Size(220, 72);
            this.gpStart.TabIndex = 0;
            this.gpStart.TabStop = false;
            this.gpStart.Text = "開始日時";
            // 
            // dtStart
            // 
            this.dtStart.CalendarFont = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.CustomFormat = "yyyy年MM月dd日";
            this.dtStart.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(17, 18);
            this.dtStart.MaxDate = new System.DateTime(2050, 12, 31, 23, 59, 59, 0);
            this.dtStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(178, 19);
            this.dtStart.TabIndex = 0;
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // ucStartTime
            // 
            this.ucStartTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucStartTime.Location = new System.Drawing.Point(10, 43);
            this.ucStartTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucStartTime.Name = "ucStartTime";
            this.ucStartTime.Size = new System.Drawing.Size(188, 24);
            this.ucStartTime.TabIndex = 1;
            this.ucStartTime.SelectedChanged += new AnalysisMD.uc.ucTime.SelectedEventHandler(this.ucStartTime_SelectedChanged);
            // 
            // gpEnd
            // 
            this.gpEnd.Controls.Add(this.ucEndTime);
            this.gpEnd.Controls.Add(this.dtEnd);
            this.gpEnd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpEnd.Location = new System.Drawing.Point(229, 3);
            this.gpEnd.Name = "gpEnd";
            this.gpEnd.Size = new System.Drawing.Size(220, 72);
            this.gpEnd.TabIndex = 1;
            this.gpEnd.TabStop = false;
            this.gpEnd.Text = "終了日時";
            // 
            // dtEnd
            // 
            this.dtEnd.CalendarFont = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtEnd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(17, 18);
            this.dtEnd.MaxDate = new System.DateTime(2050, 12, 31, 23, 59, 59, 0);
            this.dtEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(178, 19);
            this.dtEnd.TabIndex = 0;
            this.dtEnd.ValueChanged += new System.EventHandler(this.dtEnd_ValueChanged);
            // 
            // ucEndTime
            // 
            this.ucEndTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucEndTime.Location = new System.Drawing.Point(10, 43);
            this.ucEndTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucEndTime.Name = "ucEndTime";
            this.ucEndTime.Size = new System.Drawing.Size(188, 24);
            this.ucEndTime.TabIndex = 1;
            this.ucEndTime.SelectedChanged += new AnalysisMD.uc.ucTime.SelectedEventHandler(this.ucEndTime_SelectedChanged);
            // 
            // ucPeriod2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpEnd);
            this.Controls.Add(this.gpStart);
            this.Name = "ucPeriod2";
            this.Size = new System.Drawing.Size(454, 77);
            this.gpStart.ResumeLayout(false);
            this.gpEnd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.GroupBox gpStart;
        public System.Windows.Forms.DateTimePicker dtStart;
        public ucTime ucStartTime;
        public System.Windows.Forms.GroupBox gpEnd;
        public System.Windows.Forms.DateTimePicker dtEnd;
        public ucTime ucEndTime;
    }
}
