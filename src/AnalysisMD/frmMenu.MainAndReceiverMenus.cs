/*
 * Drives the main form's menu bar, keyboard shortcuts and the context menus of the network tree,
 * where the PC node has ImageIndex 0 and receiver nodes have ImageIndex 1. Menu clicks build a
 * fresh child form, pass it this form as p_MenuForm and usually the shared m_data, and show it
 * modally or not. Permission state comes from m_data.User.Auth through UserAuthLock; if the
 * authority changes inside the user-account dialog, every child form is closed with AllFormClose
 * and the locks are reapplied. The Opening handlers recompute menu enables each time from flags
 * the form shares: m_isrBloadCastAutoReg for broadcast registration, each receiver's IsRootChange,
 * the collection flags and engineering mode. Saving a wireless route holds ThreadingMonitorEnter
 * and ThreadingMonitorExit around the work and disables the whole form meanwhile.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Net.NetworkInformation;
using AnalysisMD.ds;
using AnalysisMD.ctl;
using System.IO;

namespace AnalysisMD
{
    public partial class frmMenu : BaseForm
    {
        /// <summary>開いてるフォームをすべて閉じる</summary>
        private void AllFormClose()
        {
            // DataRead stays open while a manual log collection is running
            // (m_islogmanualcollected), so a user or permission change cannot end that collection
            // window; the same test appears again further down.
            if (m_frm.DataRead.Visible && !m_islogmanualcollected)
            {
                m_frm.DataRead.Close();
            }
            if (m_frm.Security.Visible)
            {
                // Forms such as Security, Version, Import and Export are closed and then disposed,
                // while DataRead, TrendGraph, CsvExport and the summary forms only get Close here.
                m_frm.Security.Close();
                m_frm.Security.Dispose();
            }
            if (m_frm.Version.Visible)
            {
                m_frm.Version.Close();
                m_frm.Version.Dispose();
            }
            if (m_frm.TrendGraph.Visible)
            {
                m_frm.TrendGraph.Close();
            }
            // The trend graph's preview form is tested on its own Visible flag, so a preview can
            // be closed even when the graph form itself is already hidden.
            if (m_frm.TrendGraph.PreviewForm.Visible)
            {
                m_frm.TrendGraph.PreviewForm.Close();
            }
            if (m_frm.Import.Visible)
            {
                m_frm.Import.Close();
                m_frm.Import.Dispose();
            }
            if (m_frm.Export.Visible)
            {
                m_frm.Export.Close();
                m_frm.Export.Dispose();
            }
            if (m_frm.File.Visible)
            {
                m_frm.File.Close();
                m_frm.File.Dispose();
            }
            // A backup window is left open while p_IsBackUp reports a backup in progress, and the
            // restore window likewise while p_IsRestore is true, so neither operation is cut off
            // by this method.
            if (m_frm.DBBackUp.Visible && !m_frm.DBBackUp.p_IsBackUp)
            {
                m_frm.DBBackUp.Close();
                m_frm.DBBackUp.Dispose();
            }
            if (m_frm.DBRetore.Visible && !m_frm.DBRetore.p_IsRestore)
            {
                m_frm.DBRetore.Close();
                m_frm.DBRetore.Dispose();
            }
            if (m_frm.CsvExport.Visible)
            {
                m_frm.CsvExport.Close();
            }
            if (m_frm.OperationSummary.Visible)
            {
                m_frm.OperationSummary.Close();
            }
            if (m_frm.AlarmSummary.Visible)
            {
                m_frm.AlarmSummary.Close();
            }
            if (m_frm.ReceiverSummaryMail.Visible)
            {
                m_frm.ReceiverSummaryMail.Close();
                m_frm.ReceiverSummaryMail.Dispose();
            }
            if (m_frm.ReceiverSummaryClock.Visible)
            {
                m_frm.ReceiverSummaryClock.Close();
                m_frm.ReceiverSummaryClock.Dispose();
            }
            if (m_frmPCSetting.Visible)
            {
                m_frmPCSetting.Close();
                m_frmPCSetting.Dispose();
            }
            if (m_frmReceiverSetting.Visible)
            {
                m_frmReceiverSetting.Close();
                m_frmReceiverSetting.Dispose();
            }
            if (m_frmTransmitter.Visible)
            {
                m_frmTransmitter.Close();
                m_frmTransmitter.Dispose();
            }
            if (m_frmTransmitterAll.Visible)
            {
                m_frmTransmitterAll.Close();
                m_frmTransmitterAll.Dispose();
            }
            if (m_frm.UserAccount.Visible)
            {
                m_frm.UserAccount.Close();
                m_frm.UserAccount.Dispose();
            }
            if (m_frm.Esignature.Visible)
            {
                m_frm.Esignature.Close();
            }
            if (m_frm.DataRead.Visible && !m_islogmanualcollected)
            {
                m_frm.DataRead.Close();
            }
            if (m_frm.Itiran.Visible)
            {
                m_frm.Itiran.Close();
            }
            if (m_frm.ElectricWaveRetry.Visible)
            {
                m_frm.ElectricWaveRetry.Close();
            }
            // m_frmManual is the only entry null-checked before Visible; IsCancel is set to true
            // before it is closed and disposed.
            if (m_frmManual != null && m_frmManual.Visible)
            {
                m_frmManual.IsCancel = true;
                m_frmManual.Close();
                m_frmManual.Dispose();
            }
            // Dummy is closed and disposed whenever it is not null, whatever its Visible state.
            if (m_frm.Dummy != null)
            {
                m_frm.Dummy.Close();
                m_frm.Dummy.Dispose();
            }
        }

        /// <summary>
        /// ユーザの権限に応じて操作制限を行う
        /// </summary>
        private void UserAuthLock()
        {
            // Maps the Auth string to menu enables. "ユーザレベル3" and "ユーザレベル2" produce identical
            // states. "ユーザレベル1" also turns off data collection, CSV output, trend graph and
            // e-signature, and resets DataRead's flags. Any other string goes to the default
            // branch, which enables everything through UserALLLockorUnlock(true).
            switch (m_data.User.Auth)
            {
                case "ユーザレベル3":
                    一覧ToolStripMenuItem.Enabled = true;
                    収録データ収集DToolStripMenuItem.Enabled = true;
                    CSV出力ToolStripMenuItem.Enabled = true;
                    トレンドグラフToolStripMenuItem.Enabled = true;
                    電子記録署名ToolStripMenuItem.Enabled = true;
                    収録データファイルの結合ToolStripMenuItem.Enabled =false;
                    収録データファイルの分割ToolStripMenuItem.Enabled = false;
                    自動システムバックアップファイルの出力ToolStripMenuItem.Enabled = false;
                    システムバックアップToolStripMenuItem.Enabled = false;
                    バックアップファイルの確認と復元ToolStripMenuItem.Enabled = false;
                    treeNetwork.Enabled = true;
                    lstRooting.Enabled = true;
                    ユーザ管理ToolStripMenuItem.Enabled = true;
                    履歴ToolStripMenuItem.Enabled = true;
                    操作履歴ToolStripMenuItem.Enabled = true;
                    警報履歴ToolStripMenuItem.Enabled = true;
                    セキュリティToolStripMenuItem.Enabled = false;
                    // With an open DataRead window these levels keep its cancel button usable;
                    // level 1 instead clears both p_DataRead and p_CancelButton.
                    if (m_frm.DataRead.Visible)
                    {
                        m_frm.DataRead.p_CancelButton = true;
                    }
                    // For every named level the exit item and the security item end up disabled;
                    // only the default branch can enable them.
                    終了ToolStripMenuItem.Enabled = false;
                    break;
                case "ユーザレベル2":
                    一覧ToolStripMenuItem.Enabled = true;
                    収録データ収集DToolStripMenuItem.Enabled = true;
                    CSV出力ToolStripMenuItem.Enabled = true;
                    トレンドグラフToolStripMenuItem.Enabled = true;
                    電子記録署名ToolStripMenuItem.Enabled = true;
                    収録データファイルの結合ToolStripMenuItem.Enabled = false;
                    収録データファイルの分割ToolStripMenuItem.Enabled = false;
                    自動システムバックアップファイルの出力ToolStripMenuItem.Enabled = false;
                    システムバックアップToolStripMenuItem.Enabled = false;
                    バックアップファイルの確認と復元ToolStripMenuItem.Enabled = false;
                    treeNetwork.Enabled = true;
                    lstRooting.Enabled = true;
                    ユーザ管理ToolStripMenuItem.Enabled = true;
                    履歴ToolStripMenuItem.Enabled = true;
                    操作履歴ToolStripMenuItem.Enabled = true;
                    警報履歴ToolStripMenuItem.Enabled = true;
                    セキュリティToolStripMenuItem.Enabled = false;
                    if (m_frm.DataRead.Visible)
                    {
                        m_frm.DataRead.p_CancelButton = true;
                    }
                    終了ToolStripMenuItem.Enabled = false;
                    break;
                case "ユーザレベル1":
                    一覧ToolStripMenuItem.Enabled = true;
                    収録データ収集DToolStripMenuItem.Enabled = false;
                    CSV出力ToolStripMenuItem.Enabled = false;
                    トレンドグラフToolStripMenuItem.Enabled = false;
                    電子記録署名ToolStripMenuItem.Enabled = false;
                    収録データファイルの結合ToolStripMenuItem.Enabled = false;
                    収録データファイルの分割ToolStripMenuItem.Enabled = false;
                    自動システムバックアップファイルの出力ToolStripMenuItem.Enabled = false;
                    システムバックアップToolStripMenuItem.Enabled = false;
                    バックアップファイルの確認と復元ToolStripMenuItem.Enabled = false;
                    treeNetwork.Enabled = true;
                    lstRooting.Enabled = true;
                    ユーザ管理ToolStripMenuItem.Enabled = true;
                    履歴ToolStripMenuItem.Enabled = true;
                    操作履歴ToolStripMenuItem.Enabled = true;
                    警報履歴ToolStripMenuItem.Enabled = true;
                    セキュリティToolStripMenuItem.Enabled = false;
                    if (m_frm.DataRead.Visible)
                    { 
                        m_frm.DataRead.p_DataRead = false;
                        m_frm.DataRead.p_CancelButton = false;
                    }
                    終了ToolStripMenuItem.Enabled = false;
                    break;
                default:
                    // UserALLLockorUnlock does not touch the 操作履歴 and 警報履歴 items, which keep their
                    // earlier state, but it does set btnWarning, which the named levels leave
                    // alone.
                    UserALLLockorUnlock(true);
                    if (m_frm.DataRead.Visible)
                    {
                        m_frm.DataRead.p_CancelButton = true;
                    }
                    break;
            }
        }


        /// <summary>
        /// メインメニューにユーザの権限ロックをすべてかける
        /// </summary>
        /// <param name="isenable">操作可能情報</param>
        private void UserALLLockorUnlock(bool isenable)
        {
            一覧ToolStripMenuItem.Enabled = isenable;
            収録データ収集DToolStripMenuItem.Enabled = isenable;
            CSV出力ToolStripMenuItem.Enabled = isenable;
            トレンドグラフToolStripMenuItem.Enabled = isenable;
            電子記録署名ToolStripMenuItem.Enabled = isenable;
            // File split and merge, system backup and restore change state only while no manual
            // collection, automatic collection, CSV write or graph print is active. For example, a
            // call with true during automatic collection leaves these four items as they were.
            if (!m_islogmanualcollected&&!m_islogautocollected&&!m_iscsvwrite&&!m_isgraphprint)
            {
                収録データファイルの分割ToolStripMenuItem.Enabled = isenable;
                収録データファイルの結合ToolStripMenuItem.Enabled = isenable;
                システムバックアップToolStripMenuItem.Enabled = isenable;
                バックアップファイルの確認と復元ToolStripMenuItem.Enabled = isenable;
            }
            自動システムバックアップファイルの出力ToolStripMenuItem.Enabled = isenable;
            履歴ToolStripMenuItem.Enabled = isenable;
            ユーザ管理ToolStripMenuItem.Enabled = isenable;
            treeNetwork.Enabled = isenable;
            lstRooting.Enabled = isenable;
            btnWarning.Enabled = isenable;
            セキュリティToolStripMenuItem.Enabled = isenable;
            終了ToolStripMenuItem.Enabled = isenable;
        }

        #region 機能ボタンメソッド
        private void ユーザ管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The authority is captured before the dialog opens so the value after it closes can
            // be compared.
            string auth = string.Empty;
            m_frm.UserAccount = new frmUserAccount();
            auth = m_data.User.Auth;
            m_frm.UserAccount.p_data = m_data;
            using (LogDataDb db = new LogDataDb())
            {
                // The user table is re-read from the database into m_data.PC.TbUser just before
                // the dialog opens, so the dialog starts from the stored users.
                m_data.PC.TbUser = db.ReadUserData();
            }
            m_frm.UserAccount.p_MenuForm = this; 
            m_frm.UserAccount.ShowDialog(this);
            //ユーザ権限が変更されていた場合すべてのフォームを閉じて権限確認と同じ処理をする。
            if (m_data.User.Auth != auth)
            {
                AllFormClose();
                UserAuthLock();
            }
            // The title is refreshed after every visit to the dialog, whether or not the authority
            // changed.
            Title();
        }

        /// <summary>
        /// セキュリティ機能
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">E</param>
        private void セキュリティToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new security form is built on each click and shown modally with this form as
            // owner.
            m_frm.Security = new frmSecurity();           
            m_frm.Security.p_MenuForm = this;
            m_frm.Security.p_data = m_data; 
            m_frm.Security.ShowDialog(this);
        }

        /// <summary>
        /// 取扱説明書の表示サーバローカルに保存されている取扱説明書を開く
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        private void 取扱説明書の表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Process p = new Process())
            {
                // The manual's path is built from the process's current working directory, so the
                // lookup depends on where the program was started from.
                string current = System.Environment.CurrentDirectory;
                p.StartInfo.FileName = current + "/MD8App.pdf";
                // Mono opens no document with Process.Start on Linux (it gives up when the file is not
                // executable, before trying xdg-open): hand the file to xdg-open there
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    p.StartInfo.Arguments = "\"" + p.StartInfo.FileName + "\"";
                    p.StartInfo.FileName = "xdg-open";
                }
                // Any exception from Start is turned into the information box, whether the file is
                // missing or no program can open it.
                try
                {
                    p.Start();
                }
                catch (Exception)
                {
                    MessageBox.Show("取扱説明書が開けません!\r\nファイルが既定の場所に存在しないか、\r\nAcrobatReaderのインストールが必要です。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } 
        }

        /// <summary>
        /// バージョン情報を開く
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_frm.Version = new frmVersion();
            m_frm.Version.p_MenuForm = this;
            m_frm.Version.p_data = m_data; 
            // Unlike the other dialogs in this file, the version form is shown modally without
            // passing an owner.
            m_frm.Version.ShowDialog(); 
        }
        #endregion

        /// <summary>
        /// ショートカットキーでの操作
        /// ALT+SHIFT+Eでエンジニアリングモードへの変更
        /// CTRL+ALT+8で電波状態再送要求
        /// 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void frmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // m_iskey is held true while the radio-retry form is being created, so a key event
            // arriving in that window is ignored.
            if (m_iskey) return;
            // Alt+Shift+E toggles engineering mode after a Yes/No prompt whose default button is
            // No. The log-output item and its separator become visible only in engineering mode.
            if (e.KeyCode == Keys.E && e.Shift && e.Alt)
            {
                if (!m_data.PC.IsEngineering)
                {
                    DialogResult result = m_msg.MessageShow(this, "エンジニアリングモードに変更しますか？",
                            "エンジニアリングモード", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        m_data.PC.IsEngineering = true;
                        toolStripSeparator18.Visible = true;
                        ログ出力ToolStripMenuItem.Visible = true;
                    }
                }
                else
                {
                    DialogResult result = m_msg.MessageShow(this, "通常モードに変更しますか？",
                            "エンジニアリングモード", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        m_data.PC.IsEngineering = false;
                        toolStripSeparator18.Visible = false;
                        ログ出力ToolStripMenuItem.Visible = false;
                    }
                }
                // Open summary and data-read forms are told the current mode even when the user
                // answered No; in that case they receive the unchanged value.
                if (m_frm.AlarmSummary.Visible)
                {
                    m_frm.AlarmSummary.VisibleControl(m_data.PC.IsEngineering);
                }
                if (m_frm.OperationSummary.Visible)
                {
                    m_frm.OperationSummary.VisibleControl(m_data.PC.IsEngineering);
                }
                if (m_frm.DataRead.Visible)
                {
                    m_frm.DataRead.VisibleControl(m_data.PC.IsEngineering);
                }
                Title();
            }

            // Ctrl+Alt+8 is honoured only in engineering mode; it opens the radio-state retry form
            // non-modally, or brings an existing one back to normal size.
            if (m_data.PC.IsEngineering && e.KeyCode == Keys.D8 && e.Control && e.Alt)
            {
                //開いていたら最前面にフォーカスする
                if (m_frm.ElectricWaveRetry.Visible)
                {
                    m_frm.ElectricWaveRetry.Focus();
                    m_frm.ElectricWaveRetry.WindowState = FormWindowState.Normal;
                    return;
                }
                // Show does not block, so m_iskey is cleared right after the form is displayed
                // rather than after it closes.
                m_iskey = true;
                m_frm.ElectricWaveRetry = new frmElectricWaveRetry();
                m_frm.ElectricWaveRetry.p_MenuForm = this;
                m_frm.ElectricWaveRetry.p_data = m_data;
                m_frm.ElectricWaveRetry.Show();
                m_iskey = false;
            }
        }


        #region エンジニアリングモード
        private void Modbus出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void モニタリングデータ取得ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 送信器手動登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 警報データテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 収録データテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 受信器への通信命令のログをおとす
        /// </summary>
        /// <param name="transmitter">送信器データ</param>
        public void DebugLogData(TransmitterData transmitter)
        {
        }

        private void リセットToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 通信トリガ監視ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        public void DebugFlagCheck()
        {
        }

        private void SQLServerDb手動保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual database save dialog gets the shared DB thread along with m_data and is
            // owned by this form.
            frmManualSaveDB frm = new frmManualSaveDB();
            frm.p_MenuForm = this;
            frm.p_data = m_data;
            frm.p_DBThread = m_dbthread;
            frm.ShowDialog(this);
        }

        private void 履歴一括追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void SQLServer電子記録保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The electronic-record save dialog gets m_data but no DB thread.
            frmManualSaveEleRecord frm = new frmManualSaveEleRecord();
            frm.p_MenuForm = this;
            frm.p_data = m_data;
            frm.ShowDialog(this);
        }

        #endregion

        /// <summary>
        /// PCのコンテキストメニュー
        ///     ・収録データ自動収集停止開始
        ///     ・受信器手動登録
        ///     ・受信器自動登録
        ///     ・PC設定
        ///     ・エラーログの出力
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cmsPC_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //収録データ自動収集停止開始
            収録データ自動収集停止開始ToolStripMenuItem.Enabled = true;

            //一斉通信中は受信器手動登録と受信器自動登録はできない
            if (!m_isrBloadCastAutoReg)
            {
                // While a broadcast registration is running, the two registration items are not
                // re-enabled here and keep the disabled state set when the search started.
                受信器手動登録ToolStripMenuItem.Enabled = true;
                受信器自動登録ToolStripMenuItem.Enabled = true;
            }

            PC設定ToolStripMenuItem.Enabled = true;
            // If any receiver has an unsaved route change (IsRootChange), PC settings and both
            // registration items are disabled. The loop does not stop at the first match, but
            // further matches set the same values.
            for (int i = 0; i < m_data.Receiver.Length; i++)
            {
                if (m_data.Receiver[i].IsRootChange)
                {
                    PC設定ToolStripMenuItem.Enabled = false;
                    受信器手動登録ToolStripMenuItem.Enabled = false;
                    受信器自動登録ToolStripMenuItem.Enabled = false;
                }
            }

        }

        private void PC設定ToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            // The handler acts only when the selected tree node is the PC node (ImageIndex 0).
            ExTreeNode selectedTree = (ExTreeNode)treeNetwork.SelectedNode;
            if (selectedTree.ImageIndex == 0)
            {
                // InsertData runs before the settings form is built.
                InsertData();
                MailSetting[] mail = new MailSetting[5];
                for (int i = 0; i < mail.Length; i++)
                {
                    mail[i] = m_data.PC.Mails[i].Clone();
                }
                m_frmPCSetting = new frmPCSetting();
                m_frmPCSetting.p_MenuForm = this;
                // The settings form receives m_data.Clone() rather than m_data itself, unlike the
                // other dialogs here, together with the DB thread.
                m_frmPCSetting.p_data = m_data.Clone();
                m_frmPCSetting.p_DBThread = m_dbthread;
                m_frmPCSetting.ShowDialog();
                m_frmPCSetting.Dispose();
            }
        }
        private void cmsReceiverMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ExTreeNode selectedTree = (ExTreeNode)treeNetwork.SelectedNode;
            // Enables are recomputed only when the selected node is a receiver (ImageIndex 1); for
            // other nodes the items keep their last state.
            if (selectedTree.ImageIndex == 1)
            {
                // During broadcast registration almost every receiver item is disabled, and the
                // early return also skips the engineering-mode visibility step below.
                if (m_isrBloadCastAutoReg)
                {
                    受信器設定ToolStripMenuItem.Enabled = false;
                    受信器接点警報クリアRToolStripMenuItem.Enabled = false;
                    送信器登録ToolStripMenuItem.Enabled = false;
                    テストメール送信ToolStripMenuItem.Enabled = false;
                    メール履歴表示ToolStripMenuItem.Enabled = false;
                    時計履歴ToolStripMenuItem.Enabled = false;
                    受信器接続再設定ToolStripMenuItem.Enabled = false;
                    受信器削除ToolStripMenuItem.Enabled = false;
                    無線経路保存ToolStripMenuItem.Enabled = false;
                    return;
                }
                // For a connected receiver the common items are enabled first; the route-change
                // state then overrides part of them.
                if (selectedTree.Receiver.IsConn)
                {
                    受信器設定ToolStripMenuItem.Enabled = true;
                    送信器登録ToolStripMenuItem.Enabled = true;
                    テストメール送信ToolStripMenuItem.Enabled = true;
                    メール履歴表示ToolStripMenuItem.Enabled = true;
                    時計履歴ToolStripMenuItem.Enabled = true;
                    送信器一括設定ToolStripMenuItem.Enabled = true;
                    無線経路をファイルに保存ToolStripMenuItem.Enabled = true;
                    無線経路をファイルから取り込むToolStripMenuItem.Enabled = true;
                    // A pending route change disables receiver settings, transmitter registration
                    // and reconnect, and enables save and revert of the route. Without a pending
                    // change, save and revert are disabled.
                    if (selectedTree.Receiver.IsRootChange)
                    {
                        受信器設定ToolStripMenuItem.Enabled = false;
                        無線経路保存ToolStripMenuItem.Enabled = true;
                        無線経路を元に戻すToolStripMenuItem.Enabled = true;
                        送信器登録ToolStripMenuItem.Enabled = false;
                        受信器接続再設定ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        無線経路保存ToolStripMenuItem.Enabled = false;
                        無線経路を元に戻すToolStripMenuItem.Enabled = false;
                        送信器登録ToolStripMenuItem.Enabled = true;
                        受信器接続再設定ToolStripMenuItem.Enabled = true;
                    }
                    // Receiver deletion is blocked while either automatic or manual log collection
                    // is running.
                    if (p_IsLogAutoCollected || p_IsLogManualCollected)
                    {
                        受信器削除ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        受信器削除ToolStripMenuItem.Enabled = true;
                    }
                    // Clearing the contact alarm is offered only when the receiver's total status
                    // reports a receiver warning.
                    if (selectedTree.Receiver.p_TotalStatus.IsReceiverWarning)
                    {
                        受信器接点警報クリアRToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        受信器接点警報クリアRToolStripMenuItem.Enabled = false;
                    }
                    // Deletion is also blocked when any receiver, not only the selected one, has a
                    // pending route change.
                    for (int i = 0; i < m_data.Receiver.Length; i++)
                    {
                        if (m_data.Receiver[i].IsRootChange)
                        {
                            受信器削除ToolStripMenuItem.Enabled = false;
                        }
                    }
                }
                else
                {
                    // For a disconnected receiver, deletion is the one item this branch enables;
                    // every other item it touches is disabled.
                    受信器削除ToolStripMenuItem.Enabled = true;
                    受信器設定ToolStripMenuItem.Enabled = false;
                    受信器接点警報クリアRToolStripMenuItem.Enabled = false;
                    送信器登録ToolStripMenuItem.Enabled = false;
                    テストメール送信ToolStripMenuItem.Enabled = false;
                    メール履歴表示ToolStripMenuItem.Enabled = false;
                    時計履歴ToolStripMenuItem.Enabled = false;
                    送信器一括設定ToolStripMenuItem.Enabled = false;
                    無線経路をファイルに保存ToolStripMenuItem.Enabled = false;
                    無線経路をファイルから取り込むToolStripMenuItem.Enabled = false;
                    無線経路保存ToolStripMenuItem.Enabled = false;
                    無線経路を元に戻すToolStripMenuItem.Enabled = false;
                }
                //エンジニアリングモードだったら送信器一括設定などを表示する
                if (m_data.PC.IsEngineering)
                {
                    メール履歴表示ToolStripMenuItem.Visible = true;
                    時計履歴ToolStripMenuItem.Visible = true;
                    toolStripSeparator16.Visible = true;
                    送信器一括設定ToolStripMenuItem.Visible = true;
                    toolStripSeparator8.Visible = true;
                    無線経路をファイルに保存ToolStripMenuItem.Visible = true;
                    無線経路をファイルから取り込むToolStripMenuItem.Visible = true;
                }
                else
                {
                    メール履歴表示ToolStripMenuItem.Visible = false;
                    時計履歴ToolStripMenuItem.Visible = false;
                    toolStripSeparator16.Visible = false;
                    送信器一括設定ToolStripMenuItem.Visible = false;
                    toolStripSeparator8.Visible = false;
                    無線経路をファイルに保存ToolStripMenuItem.Visible = false;
                    無線経路をファイルから取り込むToolStripMenuItem.Visible = false;
                }
            }
        }
        private void 受信器自動登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both registration items are disabled and m_isrBloadCastAutoReg is set before the
            // search starts, so the Opening handlers above lock the related items while it runs.
            受信器自動登録ToolStripMenuItem.Enabled = false;
            受信器手動登録ToolStripMenuItem.Enabled = false;
            m_isrBloadCastAutoReg = true;
            statuslabel4.Text = "受信器自動検索中";
            // _arReceiver is emptied so the new search starts from an empty list.
            _arReceiver.Clear();
            TCPIP.UdpSendReceive udpThread = new TCPIP.UdpSendReceive();
            // BloadCastAutoRegEnd is attached to the UDP object's end event and
            // ReceiverBloadCastAutoReg to each broadcast data event; both are subscribed before
            // the search starts.
            udpThread.BloadCastEnd += new TCPIP.UdpSendReceive.BloadCastEndEventHandler(BloadCastAutoRegEnd);
            // The connection object is created with an empty host and port 0; here it is used only
            // to run the broadcast search.
            ComMDTCPIP m_comMdTCPIP = new ComMDTCPIP(string.Empty, 0);
            m_comMdTCPIP.ReceiverBloadCastData += new ComMDTCPIP.BloadCastEventHandler(ReceiverBloadCastAutoReg);
            // The wait time and the directed-broadcast choice both come from the PC settings.
            bool ret = m_comMdTCPIP.ReceiverBloadCastSearch(udpThread, m_data.PC.BloadCastWaitTime, m_data.PC.IsBloadCastDirected);
            // When the search cannot be started, the items, the status text and the flag are
            // restored at once; on success they stay as set above.
            if (!ret)
            {
                受信器自動登録ToolStripMenuItem.Enabled = true;
                受信器手動登録ToolStripMenuItem.Enabled = true;
                statuslabel4.Text = string.Empty;
                m_isrBloadCastAutoReg = false;
            }
        }
        private void 受信器手動登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_frm.ReceiverSearch = new frmReceiverReg();
            m_frm.ReceiverSearch.p_MenuForm = this;
            // IsRegEdit is true for a new manual registration and false for reconnecting an
            // existing receiver.
            m_frm.ReceiverSearch.IsRegEdit = true;
            m_frm.ReceiverSearch.p_data = m_data;
            m_frm.ReceiverSearch.ShowDialog();
        }

        /// <summary>
        /// 収録データ自動収集の停止と開始
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void 収録データ自動収集停止開始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string mode = string.Empty;
            // IsLogCollectStop toggles, and the menu text always shows the action the next click
            // will take; the status bar shows the stopped state while collection is stopped.
            if (m_data.PC.IsLogCollectStop)
            {
                m_data.PC.IsLogCollectStop = false;
                収録データ自動収集停止開始ToolStripMenuItem.Text = "収録データ自動収集停止";
                mode = "収録データ自動収集開始";
                statuslabel5.Text = string.Empty;
            }
            else
            {
                m_data.PC.IsLogCollectStop = true;
                収録データ自動収集停止開始ToolStripMenuItem.Text = "収録データ自動収集開始";
                mode = "収録データ自動収集停止";
                statuslabel5.Text = "収録データ自動収集停止中";
            }
            // The new stop state is pushed to the collection object as well as stored in the PC
            // settings.
            m_logdatacollection.p_IsLogStop = m_data.PC.IsLogCollectStop;
            // Each toggle is written to the operation history with the user's ID and full name,
            // and with mode naming the state just entered.
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データ自動収集", mode, string.Empty, string.Empty);
        }

        private void エラーログ出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //エラーログの保存先を出力させる
            frmLogSave logSave = new frmLogSave();
            // The error log save dialog is shown modally with this form as owner.
            logSave.p_MenuForm = this;
            logSave.ShowDialog(this);
        }

        private void 受信器設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode selectedTree = (ExTreeNode)treeNetwork.SelectedNode;
            if (selectedTree.ImageIndex == 1)
            {
                m_frmReceiverSetting = new frmReceiverSetting();
                // The connection comes from the selected receiver and is given that receiver's ID
                // plus the retry count and timeout from the PC settings before it is handed to the
                // dialog.
                ComMDTCPIP tcpipConnect = selectedTree.Receiver.GetTcpIpConnect();
                tcpipConnect.ID = selectedTree.Receiver.ID;
                tcpipConnect.pRetryCount = m_data.PC.TcpRetry;
                tcpipConnect.pTimeOut = m_data.PC.TcpTimeOut;
                m_frmReceiverSetting.p_MenuForm = this;
                m_frmReceiverSetting.p_ComMdTCPIP = tcpipConnect;
                m_frmReceiverSetting.p_data = m_data;
                m_frmReceiverSetting.ReceiverNo = selectedTree.Receiver.ReceiverNo;
                m_frmReceiverSetting.Transmitter = selectedTree.Receiver.Transmitter;
                m_frmReceiverSetting.Receiver = selectedTree.Receiver;
                m_frmReceiverSetting.p_DBThread = m_dbthread;
                DialogResult result = m_frmReceiverSetting.ShowDialog();
                // After OK, the host name written by the dialog is copied back to the receiver,
                // and the node's Tag is rebuilt from the stored name.
                if (result == DialogResult.OK)
                {
                    selectedTree.Receiver.Hostname = m_frmReceiverSetting.WriteReadReceiver.Hostname;
                    // The filter compares 受信器ID with the decimal ID string, while the Tag uses
                    // hexadecimal; ID 255 is selected as '255' and shown as "FF" followed by a
                    // newline and the name.
                    dsLogData.受信器設定Row[] rowReceiver = (dsLogData.受信器設定Row[])m_data.PC.TbRcv.Select("受信器ID = '" + selectedTree.Receiver.ID.ToString() + "'");
                    if (rowReceiver.Length > 0)
                    {
                        // A row with a null 受信器名称 leaves the node's Tag unchanged.
                        if (rowReceiver[0]["受信器名称"] != DBNull.Value)
                        {
                            selectedTree.Tag = selectedTree.Receiver.ID.ToString("X") + "\n" + rowReceiver[0].受信器名称;
                        }
                    }
                }
            }
            m_frmReceiverSetting.Dispose();
        }

        /// <summary>
        /// 端末の再設定
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        private void 受信器接続再設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode selectedTree = (ExTreeNode)treeNetwork.SelectedNode;
            if (selectedTree.ImageIndex == 1)
            {
                m_frm.ReceiverSearch = new frmReceiverReg();
                m_frm.ReceiverSearch.p_MenuForm = this;
                m_frm.ReceiverSearch.IsRegEdit = false;//上書きの場合はフォルダ分けはしない
                m_frm.ReceiverSearch.Receiver = selectedTree.Receiver;
                m_frm.ReceiverSearch.p_data = m_data;
                m_frm.ReceiverSearch.ShowDialog();
            }
        }
        /// <summary>
        /// 端末配下に接続されている無線ルートをサーバーに保存する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void 無線経路保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The save runs only for a receiver node that has a pending route change; otherwise
            // the handler returns without prompting.
            ExTreeNode selectedTree = (ExTreeNode)treeNetwork.SelectedNode;
            if (selectedTree.ImageIndex != 1)
            {
                return;
            }
            if (!selectedTree.Receiver.IsRootChange)
            {
                return;
            }
            // While automatic collection is running the user must first accept that it will be
            // cancelled; the normal save confirmation follows only after that.
            if (m_islogautocollected)
            {
                DialogResult ret = m_msg.MessageShowDefault1(this,
                    "無線経路保存時、収録データ自動収集をキャンセルされます。\r\n次回収集時に指定時刻のデータを取得できないことがありますがよろしいですか？",
                    "無線経路保存確認",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);
                if (ret != DialogResult.OK)
                {
                    return;
                }
            }
            DialogResult result = m_msg.MessageShowDefault1(this, "無線経路を保存します。\nよろしいですか？",
                    "無線経路保存時確認", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                frmWaitForm wait = new frmWaitForm();
                wait.TopMost = true;
                wait.Show();
                Cursor.Current = Cursors.WaitCursor;
                // m_logcancel is set before the thread monitor is entered.
                m_logcancel = true;
                this.statuslabel2.Text = "無線経路保存中";
                // The monitor entered here is released in the finally block, so every exit path,
                // including the early returns inside try, frees it and re-enables the form.
                ThreadingMonitorEnter();
                try
                {
                    this.Enabled = false;
                    m_isListEnable = false;
                    string msg = string.Empty;
                    // SaveTreeLAN returns an empty string on success; any other text is passed to
                    // WatchComErrorLAN and shown to the user, and the receiver keeps IsRootChange
                    // set.
                    msg = SaveTreeLAN(selectedTree.Receiver);
                    if (msg != string.Empty)
                    {
                        WatchComErrorLAN(selectedTree.Receiver, msg);
                        m_msg.MessageShowDefault1(this, msg, "無線経路保存",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {

                        // The transmitter array is captured before the route flag is cleared and
                        // InsertData runs, and is later passed to the data-loss warning check.
                        TransmitterData[] transmitter = selectedTree.Receiver.Transmitter;
                        // The route-change flag is cleared before InsertData and the database
                        // updates that follow.
                        selectedTree.Receiver.IsRootChange = false;
                        InsertData();
                        using (LogDataDb db = new LogDataDb())
                        {
                            db.ReadEventTime(selectedTree.Receiver);
                            SaveUnRegTransmitterLAN();
                            UpdateWirelessComCount();
                            LogDataLossWarningAll(transmitter, m_data.PC);
                            // 無線経路保存時に一覧の古いデータを削除
                            db.DeleteItiranData();
                        }
                        // 一覧データ再読込
                        UpdateItiran(true);
                        // 収録データ収集Ｄのツリー更新
                        UpdateDataRead(true);
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);
                    // On an exception the route-change flag is set back to true, so save and
                    // revert remain offered in the receiver menu.
                    selectedTree.Receiver.IsRootChange = true;
                    m_msg.MessageShowDefault1(this, "無線経路の保存に失敗しました。",
                            "無線経路保存",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    ThreadingMonitorExit();
                    Cursor.Current = Cursors.Default;
                    this.Enabled = true;
                    m_isListEnable = true;
                    // The transmitter settings item is re-enabled on every exit path, including
                    // failures.
                    送信器設定ToolStripMenuItem.Enabled = true;
                    Status2Clear();
                    wait.Close();
                    wait.Dispose();
                }
                // The success message is reached only when try completed without returning; the
                // error paths return before it.
                m_msg.MessageShowDefault1(this, "保存しました。",
                            "無線経路設定",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
            }
        }

        private void 無線経路保存ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Hovering the item puts a short hint in the first status label, and leaving it clears
            // the label again.
            statuslabel1.Text = "無線経路を保存する";
        }

        private void 無線経路保存ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }
        private void 無線経路を元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode selectedTree = (ExTreeNode)treeNetwork.SelectedNode;
            if (selectedTree.ImageIndex != 1)
            {
                return;
            }
            // This confirmation uses MessageBox directly rather than m_msg, and it does not check
            // IsRootChange first.
            DialogResult result = MessageBox.Show("受信器の無線経路を元に戻します。\nよろしいですか？", "確認", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // After ReturnTreeLAN, the list and data-read views are refreshed with false,
                // whereas a successful save refreshes them with true.
                ReturnTreeLAN(selectedTree);
                //再生と一覧が開いていれば更新
                UpdateItiran(false);
                UpdateDataRead(false);
            }
        }

        private void 無線経路を元に戻すToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "無線経路を元に戻す";
        }

        private void 無線経路を元に戻すToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            this.Status1Clear();
        }

        private void 送信器を全て削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode selectedTree = (ExTreeNode)treeNetwork.SelectedNode;
            if (selectedTree.ImageIndex != 1)
            {
                return;
            }
            // The child nodes of the selected receiver are cleared, and MenuListAdd is called,
            // only when m_tree.IsChangeRooting returns true for that node.
            if (m_tree.IsChangeRooting(selectedTree))
            {
                selectedTree.Nodes.Clear();
                MenuListAdd();
            }
        }
    }
}
