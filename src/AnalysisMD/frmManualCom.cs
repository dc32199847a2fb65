/*
 * Runs one manual LAN communication for a selected transmitter node and shows its progress in a
 * small dialog. When the form is shown, ManualComLan marks the shared receiver as in manual mode
 * and goes through three phases: a status read, the start request, and, after ManualFlagWaitLAN's
 * polling wait, a read of transmitter info that is copied onto the root tree nodes. Each phase
 * opens with p_MenuForm.ComWait and closes with ComEnd in a finally block. The receiver's IsManual
 * flag is cleared again on every way out. The Cancel button sets m_iscancel, which the polling
 * loops check between 100 ms sleeps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AnalysisMD.ctl;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections;

namespace AnalysisMD
{
	public class frmManualCom : ChildForm
	{
        /// <summary>
        /// Status codes passed to ComStatus; each one selects a label text and a back colour.
        /// </summary>
        private const int COMMUNICATION = 1;
        private const int COMTIMEOUT = 2;
        private const int WAIT = 3;
        private const int COMCOMP = 4;
        /// <summary>
        /// 選択送信器
        /// </summary>
        private ExTreeNode m_terminal;

        /// <summary>
        /// 選択した端末の種類
        /// </summary>
        private int m_terminallevel;
        
        /// <summary>
        /// 一時停止かどうか
        /// </summary>
        private bool m_iscancel;

        #region        プロパティ

        /// <summary>
        /// 選択送信器
        /// </summary>
        public ExTreeNode Terminal
        {
            get { return m_terminal; }
            set { m_terminal = value; }
        }
        /// <summary>
        /// 選択した端末の種類
        /// </summary>
        public int TerminalLevel
        {
            get { return m_terminallevel; }
            set { m_terminallevel = value; }
        }

        /// <summary>
        /// 基本設定する受信器
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_Receiver; }
            set { m_Receiver = value; }
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        public bool IsCancel
        {
            // Setting this true from outside stops the polling loops at their next 100 ms turn,
            // just as the Cancel button does.
            get { return m_iscancel; }
            set { m_iscancel = value; }
        }
        #endregion

        /// <summary>
        /// 送信器基本設定する場合の受信器
        /// </summary>
        ReceiverData m_Receiver = new ReceiverData();

        #region 初期化処理
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabPage1;
        public frmManualCom()
		{
			InitializeComponent();

		}
		#endregion

        #region 装飾コードクラス
        private void frmManualCom_Load(object sender, System.EventArgs e)
        {

        }
		#endregion

		#region 装飾メソッド
        /// <summary>
        /// Shown fires after the form is first displayed, so the dialog is visible before
        /// ManualComLan starts its blocking work on the UI thread.
        /// </summary>
        private void frmManualCom_Shown(object sender, System.EventArgs e)
        {
            ManualComLan();
        }

        /// <summary>
        /// 一時停止
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            m_iscancel = true;
            // m_iscancel is set first so a running polling loop sees it and leaves; setting
            // DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Lan用マニュアル通信ハンドラ
        /// </summary>
        private void ManualComLan()
        {
            // Root transmitter nodes are resolved up front: the start request receives them, and
            // the last phase writes one TransmitterInfo into each of them by position.
            ExTreeNode[] _nodroots = GetRootNode(m_terminal);
            bool isFlag;
            string _strStatus = string.Empty;

            // マニュアル通信中に設定
            m_Receiver.IsManual = true;
            ComStatus(WAIT);

            // When ComWait returns false the run is abandoned before anything is sent, and ComEnd
            // is not called on that path.
            isFlag = p_MenuForm.ComWait(m_Receiver);
            if(!isFlag)
            {
                m_Receiver.IsManual = false;
                return;
            }

            //マニュアル通信開始準備(送信機状態確認開始)
            try
            {
                //状態読み込み
                _strStatus = p_ComMdTCPIP.ManualStatusReadExe(m_Receiver);

                //エラー通知
                if (_strStatus != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, _strStatus);
                    m_Receiver.IsManual = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("マニュアル通信", ex);
                m_Receiver.IsManual = false;
                return;
            }
            finally
            {
                // The finally block runs ComEnd whether the read succeeded, returned an error or
                // threw, so each successful ComWait is paired with one ComEnd.
                p_MenuForm.ComEnd(m_Receiver);
            }

            //収集中の間は待機
            while (m_Receiver.p_TotalStatus.IsManualCollect)
            {
                if (m_iscancel)
                {
                    m_Receiver.IsManual = false;
                    return;
                }
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            //マニュアル通信ここから	
            isFlag = p_MenuForm.ComWait(m_Receiver);
            if (!isFlag)
            {
                m_Receiver.IsManual = false;
                return;
            }
            try
            {
                //マニュアル通信開始
                _strStatus = p_ComMdTCPIP.ManualCommStart(m_Receiver, _nodroots, m_terminal);

                //エラー通知
                if (_strStatus != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, _strStatus);
                    m_Receiver.IsManual = false;
                    return;
                }

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("マニュアル通信", ex);
                m_Receiver.IsManual = false;
                return;
            }
            finally
            {
                p_MenuForm.ComEnd(m_Receiver);
            }

            //オーバーレイフラグ待機
            isFlag = ManualFlagWaitLAN(m_Receiver);
            if (m_iscancel)
            {
                m_Receiver.IsManual = false;
                btnCancel.Text = "閉じる";
                return;
            }

            // 送信機情報確認
            List<TransmitterInfo[]> val = new List<TransmitterInfo[]>();

            // ManualEquipmentInfoRead fills this list, and only its first array is used.
            isFlag = p_MenuForm.ComWait(m_Receiver);
            if (!isFlag)
            {
                m_Receiver.IsManual = false;
                return;
            }
            try
            {
                //ポートオープン
                _strStatus = p_ComMdTCPIP.TcpPortOpen();
                // Early returns inside this try still run the finally below. It closes the port,
                // reports the non-empty _strStatus, clears IsManual, relabels the button and calls
                // ComEnd, but it skips TreeViewUpdate.
                if (_strStatus != "")
                {
                    return;
                }

                //送受信する端末IDのチェック
                _strStatus = p_ComMdTCPIP.ReceiverIDCheck(m_Receiver.ID);
                if (_strStatus != "")
                {
                    return;
                }

                //送信機情報確認
                ReceiverData _rcv = m_data.Receiver[m_terminal.Transmitter.ReceiverNo - 1];
                TransmitterData _trsparam = new TransmitterData();
                // This is a linear search by transmitter ID. If no entry matches, _trsparam stays
                // a new TransmitterData and its TerminalNo is used as it is.
                for (int _indx0 = 0; _indx0 < _rcv.Transmitter.Length; _indx0++)
                {
                    if (_rcv.Transmitter[_indx0].ID == m_terminal.Transmitter.ID)
                    {
                        _trsparam = _rcv.Transmitter[_indx0];
                        break;
                    }
                }
                //送信機情報確認
                _strStatus = p_ComMdTCPIP.ManualEquipmentInfoRead(_trsparam.TerminalNo, val);
                if (_strStatus != "")
                {
                    return;
                }

                TransmitterInfo[] _info = val[0];
                
                // Root node i takes entry i of the info array, so the two must be in the same
                // order. An info array shorter than the roots throws, and the catch below handles
                // it.
                for (int _indx4 = 0; _indx4 < _nodroots.Length; _indx4++)
                {

                    //送信器情報の設定
                    _nodroots[_indx4].Transmitter.Info = _info[_indx4];
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged; with _strStatus still empty, the run goes on to
                // refresh the tree and finish normally.
                m_debug.DebugLog(ex);
            }
            finally
            {
                p_ComMdTCPIP.TcpPortClose();
                if (_strStatus != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, _strStatus);
                    m_Receiver.IsManual = false;
                    btnCancel.Text = "閉じる";
                }
                p_MenuForm.ComEnd(m_Receiver);
            }

            // This is reached on success or after a logged exception, and it redraws the tree with
            // the newly assigned Info values.
            p_MenuForm.TreeViewUpdate();
            m_Receiver.IsManual = false;

            btnCancel.Text = "閉じる";
        }

        /// <summary>
        /// オーバーレイフラグ待機処理ハンドラ
        /// </summary>
        private bool ManualFlagWaitLAN(ReceiverData receiver)
        {
            // Total seconds for the progress bar is 5 plus an amount for each terminal level; for
            // example, level 2 gives 5 + 415 = 420. Any level outside 1 to 7 leaves it at 5.
            int _time = 5;

            switch (m_terminallevel)
            {
                //入力接点通信
                case 1: _time += 220; break;
                //親子通信
                case 2: _time += 415; break;
                //携帯電話通信
                case 3: _time += 500; break;
                //沈下計通信
                case 4: _time += 585; break;
                //漏洩監視通信
                case 5: _time += 725; break;
                //伸縮計通信
                case 6: _time += 810; break;
                //多点変位計通信
                case 7: 
                    {
                        _time += 895; break;
                    }
            }

            this.progSetting.Maximum = _time;
            this.progSetting.Minimum = 0;
            this.progSetting.Value = 0;

            this.progSetting.Step = 1;


            Int32 _timeout;
            Stopwatch _watchstart;

            // The stopwatch is created stopped and only starts once the receiver reports
            // collection, so the bar stays at 0 until then.
            _watchstart = new Stopwatch();

            while (true)
            {
                // This counts elapsed whole seconds. The range check keeps Value within the bar's
                // 0 to _time range, because ProgressBar throws on values outside it, so past _time
                // seconds the bar holds its last value.
                _timeout = (int)(_watchstart.ElapsedMilliseconds / 1000);
                if (_timeout <= _time && _timeout >= 0)
                {
                    this.progSetting.Value = _timeout;
                }

                //シリアル処理
                if (receiver.p_TotalStatus.IsManualCollect)
                {
                    // Calling Start on a running Stopwatch has no effect, so calling it on every
                    // loop turn during collection keeps one continuous count.
                    _watchstart.Start();
                    ComStatus(COMMUNICATION);
                }

                //オーバーレイ転送開始通知

                if (receiver.p_TotalStatus.IsManualStart)
                {
                    // The start flag is reset so it is handled only once. IsManualTimeout then
                    // decides between completion, which leaves the loop and returns true, and
                    // timeout, which returns false.
                    receiver.p_TotalStatus.IsManualStart = false;
                    if (!receiver.p_TotalStatus.IsManualTimeout)
                    {
                        ComStatus(COMCOMP);
                        break;
                    }

                    ComStatus(COMTIMEOUT);
                    progSetting.Value = _time;

                    return false;
                }

                //中断
                if (m_iscancel)
                {
                    // On cancel the method returns false, and the bar keeps whatever value it had
                    // reached.
                    return false;
                }

                // DoEvents lets the Cancel button's click handler run between polls.
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            progSetting.Value = _time;

            return true;
        }

        /// <summary>
        /// 各種コントロールの通信中・通信完了等の状態を設定する
        /// </summary>
        /// <param name="index">
        /// 1	通信中
        /// 2	通信タイムアウト
        /// 3	通信待機中
        /// 4	通信完了
        /// </param>
        private void ComStatus(int index)
        {
            // Any code other than 1 to 4 blanks the label and resets it to white.
            switch (index)
            {
                case COMMUNICATION:
                    lblStatus.Text = "通信中";
                    lblStatus.BackColor = Color.Orange;
                    break;
                case COMTIMEOUT:
                    lblStatus.Text = "通信タイムアウト";
                    lblStatus.BackColor = Color.Yellow;
                    break;
                case WAIT:
                    lblStatus.Text = "通信待機中";
                    lblStatus.BackColor = Color.White;
                    break;
                case COMCOMP:
                    lblStatus.Text = "通信完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                default:
                    lblStatus.Text = string.Empty;
                    lblStatus.BackColor = Color.White;
                    break;
            }
        }
        /// <summary>
        /// Selectデータの送信機を取得する
        /// </summary>
        /// <param name="node">Selectデータ</param>
        /// <returns>送信機ExTreeNodeのArray</returns>
        private ExTreeNode[] GetRootNode(ExTreeNode node)
        {

            // The ArrayList created here is replaced by the one returned from m_data.GetRootNode.
            ArrayList _ary = new ArrayList();

            _ary = m_data.GetRootNode(node);

            ExTreeNode[] _rtn = new ExTreeNode[_ary.Count];

            // The as operator turns any entry that is not an ExTreeNode into null instead of
            // throwing.
            for (int i = 0; i < _ary.Count; ++i) _rtn[i] = _ary[i] as ExTreeNode;

            return _rtn;
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Components are disposed only when disposing is true; the base class is disposed in
			// both cases.
			if( disposing )
			{

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progSetting = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(977, 607);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "送信器基本設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(125, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 33);
            this.btnCancel.TabIndex = 57;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progSetting
            // 
            this.progSetting.Location = new System.Drawing.Point(12, 86);
            this.progSetting.Name = "progSetting";
            this.progSetting.Size = new System.Drawing.Size(341, 34);
            this.progSetting.TabIndex = 58;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(12, 25);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(341, 34);
            this.lblStatus.TabIndex = 59;
            this.lblStatus.Text = "通信待機中";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmManualCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(368, 181);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progSetting);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.Name = "frmManualCom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "無線テスト通信";
            this.Load += new System.EventHandler(this.frmManualCom_Load);
            this.Shown += new System.EventHandler(this.frmManualCom_Shown);
            this.ResumeLayout(false);

		}

		#endregion

		#endregion

		#region 装飾フィールド
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progSetting;
        private System.Windows.Forms.Label lblStatus;
		#endregion

		#region その他装飾
		#endregion

		#region 揮発インスタンス
		#endregion

	}
}
