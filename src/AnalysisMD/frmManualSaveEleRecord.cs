/*
 * Lets the user choose an electronic-record (.mdes) file and store it in the database a chosen
 * number of times. The save click reads the path and count, disables the inputs and starts
 * FileBinaryUpdateThread on a worker thread with the values packed in an object array. The click
 * handler then pumps UI messages until the worker clears the shared m_isFileBinaryUpdate flag, and
 * afterwards re-enables the form.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;


using System.Threading;


namespace AnalysisMD
{
    /// <summary>
    /// 【社内用】バイナリ手動保存する Class
    /// </summary>
    public class frmManualSaveEleRecord : ctl.ChildForm
    {

        #region 変数

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblBackUppath;
        private ExTextBox txtElePath;
        private System.Windows.Forms.Button btnSansyou;
        private NumTextBox16 txtnum;
        private System.Windows.Forms.Label label6;
        private ExLabel lblStatus;
        private System.Windows.Forms.Button btnSaveFile;
        #endregion

        #region メニュー
        #region メニュー定義
        /// <summary>
        /// Windowsフォーム デザイナで使用されます。
        /// コンテナ コントロールを使用している場合は、このコードを  
        /// InitializeComponent メソッドの後の任意の位置に移動してください
        /// しかし、通常は変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBackUppath = new System.Windows.Forms.Label();
            this.txtElePath = new ExTextBox();
            this.btnSansyou = new System.Windows.Forms.Button();
            this.txtnum = new AnalysisMD.NumTextBox16();
            this.label6 = new System.Windows.Forms.Label();
            this.lblStatus = new ExLabel();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBackUppath
            // 
            this.lblBackUppath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblBackUppath.Location = new System.Drawing.Point(15, 37);
            this.lblBackUppath.Name = "lblBackUppath";
            this.lblBackUppath.Size = new System.Drawing.Size(145, 18);
            this.lblBackUppath.TabIndex = 251;
            this.lblBackUppath.Text = "電子記録・署名ファイル";
            this.lblBackUppath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtElePath
            // 
            this.txtElePath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtElePath.Location = new System.Drawing.Point(163, 35);
            this.txtElePath.MaxLength = 259;
            this.txtElePath.Name = "txtElePath";
            this.txtElePath.pIsPaste = true;
            this.txtElePath.pMaxByteLength = 1000;
            this.txtElePath.Size = new System.Drawing.Size(406, 21);
            this.txtElePath.TabIndex = 249;
            // 
            // btnSansyou
            // 
            this.btnSansyou.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnSansyou.Location = new System.Drawing.Point(575, 35);
            this.btnSansyou.Name = "btnSansyou";
            this.btnSansyou.Size = new System.Drawing.Size(58, 23);
            this.btnSansyou.TabIndex = 250;
            this.btnSansyou.Text = "参照";
            this.btnSansyou.UseVisualStyleBackColor = true;
            this.btnSansyou.Click += new System.EventHandler(this.btnSansyou_Click);
            // 
            // txtnum
            // 
            this.txtnum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtnum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtnum.Location = new System.Drawing.Point(163, 97);
            this.txtnum.MaxLength = 2;
            this.txtnum.Name = "txtnum";
            this.txtnum.Size = new System.Drawing.Size(60, 20);
            this.txtnum.TabIndex = 252;
            this.txtnum.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(102, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 253;
            this.label6.Text = "追加数";
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(122, 196);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 6;
            this.lblStatus.ProgressText = "ファイル保存中";
            this.lblStatus.Size = new System.Drawing.Size(249, 44);
            this.lblStatus.TabIndex = 255;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSaveFile.Location = new System.Drawing.Point(400, 195);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(145, 41);
            this.btnSaveFile.TabIndex = 254;
            this.btnSaveFile.Text = "ファイルをDBに保存";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // frmManualSaveEleRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 318);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtnum);
            this.Controls.Add(this.lblBackUppath);
            this.Controls.Add(this.txtElePath);
            this.Controls.Add(this.btnSansyou);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManualSaveEleRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "電子記録手動保存";
            this.Load += new System.EventHandler(this.frmManualSaveEleRecord_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Component
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region メニュー呼出し

        public frmManualSaveEleRecord()
        {
            InitializeComponent();
        }
        #endregion
        #endregion


        #region イベント
        /// <summary>
        /// Shared between threads: set true by btnSaveFile_Click before the worker starts, and set
        /// false by FileBinaryUpdateThread when every insert has run.
        /// </summary>
        private Boolean m_isFileBinaryUpdate = false;

        /// <summary>
        /// 電子記録手動保存画面 Load 処理
        /// </summary>
        private void frmManualSaveEleRecord_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 参照ボタン Click 処理
        /// </summary>
        private void btnSansyou_Click(object sender, EventArgs e)
        {
            clsFileDialog obj = new clsFileDialog();
            // The current path text is passed as the dialog's starting directory.
            obj.p_InitialDirectory = txtElePath.Text;
            obj.p_Filter = "電子記録ファイル(*.mdes)|*.mdes";
            // A path to a file that does not exist can be returned; btnSaveFile_Click checks
            // existence before saving.
            obj.p_CheckFileExists = false;
            obj.p_Title = "電子記録ファイルを選択してください";
            txtElePath.Text = obj.fnc_strOpenFile(this);
        }

        /// <summary>
        /// 指定電子記録ファイルをDBに保存する
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            LogDataDb db = new LogDataDb();


            string filePath = txtElePath.Text;
            System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
            // A missing file ends the click with no message and no UI change.
            if (fi.Exists)
            {
                int maxNum;
                // Non-numeric count text also returns silently, before the controls are disabled.
                if (!int.TryParse(txtnum.Text, out maxNum))
                {
                    return;
                }

                #region ステータス監視開始

                lblStatus.Text = "ファイル保存中";
                lblStatus.ProgressText = "ファイル保存中";
                lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                lblStatus.BackColor = System.Drawing.Color.Orange;
                lblStatus.StartWatch(500);

                // The wait loop below calls DoEvents, so clicks still arrive; disabling these
                // stops a second save or a path change during the run.
                btnSansyou.Enabled = false;
                txtElePath.Enabled = false;
                txtnum.Enabled = false;
                btnSaveFile.Enabled = false;

                #endregion

                string fileName = System.IO.Path.GetFileName(filePath);

                // 引数設定
                object[] param = new object[4];
                // Element order must match the indices read back in FileBinaryUpdateThread.
                param[0] = fileName;
                param[1] = maxNum;
                param[2] = fi.Length;
                param[3] = filePath;

                // 非同期・スレッド（データ同期処理）
                m_isFileBinaryUpdate = true;
                System.Threading.Thread th
                    = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(FileBinaryUpdateThread));
                th.Start(param);


                // The handler does not return until the worker finishes; DoEvents keeps the form
                // painting and the status label updating meanwhile.
                while (m_isFileBinaryUpdate)
                {
                    // 画面制御停止しないように一旦制御解放
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }

                #region ステータス監視終了

                // Shown once the worker finishes, even when the count was zero or negative and
                // nothing was saved.
                lblStatus.Text = "ファイル保存を完了しました";
                lblStatus.BackColor = System.Drawing.Color.DodgerBlue;
                lblStatus.StopWatch();

                btnSansyou.Enabled = true;
                txtElePath.Enabled = true;
                txtnum.Enabled = true;
                btnSaveFile.Enabled = true;

                #endregion
            }
        }


        /// <summary>
        /// ファイルバイナリのDB登録処理
        /// </summary>
        /// <param name="obj">0:fileName 1:maxNum 2:fileSize 3:filePath</param>
        private void FileBinaryUpdateThread(Object obj)
        {
            // フォーム引数
            object[] param = (object[])obj;
            string fileName = param[0].ToString();
            int maxNum = Convert.ToInt32(param[1].ToString());
            // The long file length goes through its string form; Convert.ToInt32 throws
            // OverflowException for sizes above int.MaxValue.
            int fileSize = Convert.ToInt32(param[2].ToString());
            string filePath = param[3].ToString();


            string tmpFileName = fileName;
            LogDataDb db = new LogDataDb();
            // For "a.mdes" and maxNum 3, rows are saved as "a.mdes", "a_1.mdes" and "a_2.mdes";
            // maxNum of zero or less saves nothing.
            for (int i = 0; i < maxNum; i++)
            {
                db.FileBinaryUpdate(tmpFileName, fileSize, System.DateTime.Now, filePath);
                // Replace strips every ".mdes" in the name before the suffix and extension are
                // added back.
                tmpFileName = fileName.Replace(".mdes", "") + "_" + (i + 1).ToString() + ".mdes";
            }

            // Clearing the flag ends the wait loop in btnSaveFile_Click.
            m_isFileBinaryUpdate = false;

        }


        #endregion
    }
}
