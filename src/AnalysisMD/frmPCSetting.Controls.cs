/*
 * Loads the PC settings in m_pc and the groups in m_group into grids and form properties, lets the
 * user edit them, and writes the edits back before saving. SetControl fills the controls from m_pc
 * and m_group. SetPC copies grid cells and properties back into m_pc, m_group and the m_delid list
 * of transmitter IDs to remove. btnOk_Click validates mail input, copies the old mail settings,
 * calls SetPC, saves through m_dbthread, puts the result into m_data and calls SetControl again.
 * The grid handlers keep commas out of name cells, show group colours, and enable the delete
 * button while a row is checked; deleting only hides rows, which TransmitterTableSet later turns
 * into IDs in m_delid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AnalysisMD.ds;
using AnalysisMD.Properties;
using AnalysisMD.ctl;
using System.Net.NetworkInformation;

namespace AnalysisMD
{
	/// <summary>
	/// frmPCSetting の概要の説明
	/// </summary>
	public partial class frmPCSetting : ChildForm
	{
    /// <summary>
    /// 送信器設定DataGridViewでExcelからコピーした文字列にカンマが入っていたらカンマを取る
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvTransmitter_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;

      if (dgv.Columns[e.ColumnIndex].Name == "col送信器名称")
      {
        // Key presses already block typed commas, so this catches text pasted into the name cell;
        // for example "A,B" becomes "AB".
        if (e.FormattedValue.ToString().IndexOf(',') > -1)
        {
          // The cell is captured now because the deferred delegate runs only after this handler
          // has returned.
          DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
          dgv.BeginInvoke((MethodInvoker)delegate { cell.Value = e.FormattedValue.ToString().Replace(",", ""); });  // after the commit, which stores the edited text
        }
      }

    }
    /// <summary>
    /// CheckBoxを選択したら、CurrentCellChangeを実行する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvTransmitter_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      // A checkbox cell normally commits its value only when the cell is left. Committing as soon
      // as it turns dirty makes CellValueChanged fire on each click, so the delete button follows
      // the checkbox at once.
      if (dgvTransmitter.IsCurrentCellDirty)
      {
        dgvTransmitter.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }
    /// <summary>
    /// チェック状態によって削除ボタン有効にする
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvTransmitter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // Column 0 holds the selection checkboxes. Checking any row enables the delete button.
      // Unchecking rescans every row and disables the button only if no row stays checked; with
      // rows 1 and 3 checked, unchecking row 1 finds row 3 and leaves it enabled.
      if (e.ColumnIndex == 0) //選択チェックボックスの場合
      {
        dgvTransmitter[e.ColumnIndex, e.RowIndex].ReadOnly = true;
        if (Convert.ToBoolean(dgvTransmitter[e.ColumnIndex, e.RowIndex].Value))
        {
          btnDeleteTrn.Enabled = true;
        }
        else
        {
          bool chk = false;
          for (int i = 0; i < dgvTransmitter.Rows.Count; i++)
          {
            if (Convert.ToBoolean(dgvTransmitter[0, i].Value))
            {
              chk = true;
              break;
            }
          }
          if (!chk)
          {
            btnDeleteTrn.Enabled = false;
          }
        }
        dgvTransmitter[e.ColumnIndex, e.RowIndex].ReadOnly = false;
      }
    }

    private void dgvTransmitter_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;

      // F4 drops down a combo box list, so entering a cell of the group combo column opens the
      // list without a second click.
      if (dgv.Columns[e.ColumnIndex].Name == "colグループ" && dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
      {
        SendKeys.Send("{F4}");
      }
    }
    /// <summary>
    /// コンボボックス列のセル編集
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvTransmitter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      // The grid reuses one editing control of each type across cells, so handlers attached here
      // must be detached again. The combo handler is detached in CellEndEdit. The key handler is
      // detached at the top of the text-box branch and then re-added only for the name column.
      if (e.Control is DataGridViewComboBoxEditingControl)
      {

        DataGridView dgv = (DataGridView)sender;
        if (dgv.CurrentCell.OwningColumn.Name == "colグループ")
        {
          // The editing combo and the row it edits are kept in fields so
          // dataGridViewComboBox_SelectedIndexChanged can update that row while the list is open.
          // m_rowindex is set to -1 for editing controls that are not combo boxes, and that
          // handler checks for it.
          dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
          dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);

          m_rowindex = dgv.CurrentCell.RowIndex;
        }
      }
      else
      {
        m_rowindex = -1;
      }
      if (e.Control is DataGridViewTextBoxEditingControl)
      {
        DataGridView dgv = (DataGridView)sender;
        // Removing a handler that is not attached does nothing, so this is harmless on the first
        // edit and stops the handler from stacking on later ones.
        e.Control.KeyPress -= new KeyPressEventHandler(DataGridViewTextBox_KeyPress);
        if (dgv.CurrentCell.OwningColumn.Name == "col送信器名称")
        {
          DataGridViewTextBoxEditingControl dataGridViewTextBox = (DataGridViewTextBoxEditingControl)e.Control;
          dataGridViewTextBox.KeyPress += new KeyPressEventHandler(DataGridViewTextBox_KeyPress);
        }
      }
    }
    /// <summary>
    /// セル編集終了時のイベント削除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvTransmitter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      // This pairs with the attach in EditingControlShowing, so the reused combo control carries
      // at most one subscription.
      if (dataGridViewComboBox != null)
      {
        dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
        dataGridViewComboBox = null;
      }
    }
    /// <summary>
    /// コンボボックス変更時にデータグリッドビューに反映
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      DataGridViewComboBoxEditingControl dataGridViewComboBox = (DataGridViewComboBoxEditingControl)sender;
      // List index i stands for group number i + 1 and colour m_data.Group[i]. Picking the third
      // entry (index 2) stores 3 in colグループNo and paints the name cell with
      // m_data.Group[2].GroupColor; TransmitterTableSet later saves that number.
      if (m_rowindex > -1)
      {

        dgvTransmitter.Rows[m_rowindex].Cells["col送信器名称"].Style.BackColor = m_data.Group[dataGridViewComboBox.SelectedIndex].GroupColor;
        dgvTransmitter.Rows[m_rowindex].Cells["colグループNo"].Value = dataGridViewComboBox.SelectedIndex + 1;
      }
    }
    /// <summary>
    /// グループ色変更
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvGroup_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // Only column 2 opens the dialog, and header clicks, which have RowIndex -1, are ignored.
      // The chosen colour is kept only as the cell's style BackColor; GroupDataSet reads group
      // colours from the style of colグループカラー.
      if (e.RowIndex >= 0 && e.ColumnIndex == 2)
      {
        ColorDialog cd = new ColorDialog();
        GlobalData data = new GlobalData();
        GroupData groupdata = new GroupData();
        dgvGroup.CurrentCell = null;
        cd.Color = dgvGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor;
        cd.AllowFullOpen = true;
        cd.SolidColorOnly = false;
        cd.CustomColors = new int[data.Group.Length];

        int[] customcolor = new int[data.Group.Length];
        // The custom colour slots are filled with the group colours converted to Win32 colour
        // integers, so the dialog offers the current group colours as presets.
        for (int i = 0; i < data.Group.Length; i++)
        {
          customcolor[i] = System.Drawing.ColorTranslator.ToWin32(data.Group[i].GroupColor);
        }
        cd.CustomColors = customcolor;

        if (cd.ShowDialog() == DialogResult.OK)
        {
          dgvGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = cd.Color;
        }
        cd.Dispose();
      }
    }
    /// <summary>
    /// CheckBoxを選択したら、CurrentCellChangeを実行する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvGroup_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      // This is the same immediate commit as in the transmitter grid, so a change in the group
      // grid is committed as soon as the cell becomes dirty.
      if (dgvGroup.IsCurrentCellDirty)
      {
        dgvGroup.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }
    /// <summary>
    /// グループ名にカンマ入力の場合、カンマを取る
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvGroup_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;
      if (dgv.Columns[e.ColumnIndex].Name == "colグループ名称")
      {
        string rep = e.FormattedValue.ToString();
        // As in the transmitter grid, pasted commas are stripped after the commit. The text is
        // copied into rep first so the deferred delegate uses the value seen at validation.
        if (rep.IndexOf(',') > -1)
        {
          DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
          dgv.BeginInvoke((MethodInvoker)delegate { cell.Value = rep.Replace(",", ""); });  // after the commit, which stores the edited text
        }
      }
    }
    /// <summary>
    /// グループの名称入力時、カンマの入力を防止する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvGroup_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      // This follows the transmitter grid's pattern: detach first because the text editing control
      // is shared among cells, then attach the comma filter only for the group name column.
      if (e.Control is DataGridViewTextBoxEditingControl)
      {
        DataGridView dgv = (DataGridView)sender;
        e.Control.KeyPress -= new KeyPressEventHandler(DataGridViewTextBox_KeyPress);
        if (dgv.CurrentCell.OwningColumn.Name == "colグループ名称")
        {
          DataGridViewTextBoxEditingControl dataGridViewTextBox = (DataGridViewTextBoxEditingControl)e.Control;
          dataGridViewTextBox.KeyPress += new KeyPressEventHandler(DataGridViewTextBox_KeyPress);
        }
      }
    }
    /// <summary>
    /// 送信器設定の選択された送受信器の削除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnDeleteTrn_Click(object sender, EventArgs e)
    {
      // Confirmed rows are only hidden and the tables are untouched until Apply. At that point
      // TransmitterTableSet adds each hidden row's ID to m_delid for the database update.
      // Answering No leaves the checks and the button as they are.
      DialogResult res = m_msg.MessageShowDefault1(this, "選択した送信器のデータを全て削除しますが本当によろしいですか？", "PC設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (res == DialogResult.Yes)
      {
        for (int i = 0; i < dgvTransmitter.Rows.Count; i++)
        {
          if (Convert.ToBoolean(dgvTransmitter.Rows[i].Cells[0].Value))
          {
            dgvTransmitter.Rows[i].Visible = false;
          }
        }
        btnDeleteTrn.Enabled = false;
      }
    }
    /// <summary>
    /// カンマの入力防止
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void DataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Setting Handled stops the character from reaching the text box, so a typed comma never
      // enters the text. Pasted text bypasses this and is handled in the CellValidating handlers.
      if (e.KeyChar == ',')
      {
        e.Handled = true;
      }
    }

    #region コントロールをセットする
  
    /// <summary>
    /// コントロールをセットする
    /// </summary>
    private void SetControl()
    {
      ReceiverControl(m_pc);//受信器ID
      // ParentControlEnableTrue makes sure the transmitter grid can be used by enabling the top of
      // its chain of disabled ancestors before its rows are built.
      ParentControlEnableTrue(this.dgvTransmitter);
      TransmitterControl(m_pc, m_group);//送信器ID
      dgvTransmitter.VirtualMode = true;
      dgvTransmitter.VirtualMode = false;

      GroupControl(m_group);

      // Time-of-day values are split into two-digit hour and minute strings, so a LogTime of 9:05
      // becomes "09" and "05". SetPC joins them back as "09:05:00".
      pLogCycle = m_pc.LogCycle;
      pLogDay = m_pc.LogDay.ToString("00");
      pLogHour = m_pc.LogTime.Hour.ToString("00");
      pLogMin = m_pc.LogTime.Minute.ToString("00");
      pWarningFlush = m_pc.IsWarningFlush;
      pWarningMail = m_pc.IsWarningMail;
      pWarningSound = m_pc.IsWarningSound;

      pDataLoss = m_pc.DataLoss;

      pReceiverErrMail = m_pc.RecieverErrMail;

      pSmtpAuth = m_pc.IsSmtpAuth;
      pSmtpPop = m_pc.IsSmtpPop;
      pSmtpServer = m_pc.SmtpServer;
      pSmtpUserName = m_pc.SmtpUserID;
      pSmtpPass = m_pc.SmtpPassword;
      pSSLTSL = m_pc.SSLTSL;
      pPopbeforeSmtp = m_pc.IsPopbeforeSmtp;
      pPopServer = m_pc.PopServer;
      pPopUserID = m_pc.PopUserID;
      pPopPassword = m_pc.PopPassword;
      pPopPortNo = m_pc.PopPort;
      pSmtpPortNo = m_pc.SmtpPort;
      pFromAddress = m_pc.FromAddress;

      pCsvAutoPath = m_pc.CsvAutoPath;
      pCsvAuto = m_pc.IsCSVAuto;
      pAutoDate = m_pc.CSVAutoSaveTime;
      pEndDate = m_pc.dtCSVEnd;

      pMonitorMail = m_pc.MonitorMail;
      pMonitorTime = m_pc.MonitorMailTime;
      pIsMonitorPeriod = m_pc.IsMonitorPeriod;
      pMonitorMailPeriodStart = m_pc.dtMonitorMailStartTime;
      pMonitorMailPeriodEnd = m_pc.dtMonitorMailEndTime;
      pMonitorHour = m_pc.dtMonitorMailTime.Hour.ToString("00");
      pMonitorMin = m_pc.dtMonitorMailTime.Minute.ToString("00");

      pBackup = m_pc.BackUp;
      pBackupDay = m_pc.BackUpDay.ToString("00");
      pBackupHour = m_pc.dtBackUpTime.Hour.ToString("00");
      pBackupMin = m_pc.dtBackUpTime.Minute.ToString("00");
      pBackupPath = m_pc.BackUpPath;
      numGeneration.Value = m_pc.BackupGeneration;

      // CsvControlEnable receives the automatic CSV flag that was just loaded.
      CsvControlEnable(pCsvAuto);

      // MailAddressControl builds dgvAddress from m_group, giving one row per group plus one row
      // for data loss.
      MailAddressControl(m_pc);

      pDataReadRetry = m_pc.DataReadRetry;
      pFTPSend = m_pc.IsFTP;
      pFTPPath = m_pc.FTPPath;
      pFTPServer = m_pc.FTPServer;
      pFTPUserID = m_pc.FTPUserId;
      pFTPPassword = m_pc.FTPPassword;
      pFTPPortNo = m_pc.FTPPort;
      pFTPServerFolder = m_pc.FTPServerFolder;
      pFTPInterbal = m_pc.FTPInterval;

      pHTML = m_pc.IsHTML;
      pHTMLFileName = m_pc.HTMLFileName;
      pHTMLSaveFolder = m_pc.HTMLPath;

      // Populating and sorting can leave a cell selected, so clearing leaves the three grids with
      // nothing highlighted after a load or reload.
      dgvReceiver.ClearSelection();
      dgvTransmitter.ClearSelection();
      dgvGroup.ClearSelection();
    }

    /// <summary>
    /// 親コントロールを表示する
    /// </summary>
    /// <param name="ctl"></param>
    /// <returns></returns>
    private Control ParentControlEnableTrue(Control ctl)
    {
      // Control.Enabled is false whenever any ancestor is disabled, so the method climbs while the
      // parent is also disabled and enables only the highest control in that run. For a grid whose
      // panel is disabled inside an enabled tab, the panel is enabled and returned. It returns
      // null when ctl is already enabled.
      if (ctl.Enabled)
      {
        return null;
      }
      else
      {
        if (ctl.Parent != null && !ctl.Parent.Enabled)
        {
          return ParentControlEnableTrue(ctl.Parent);
        }
        else
        {
          ctl.Enabled = true;
          return ctl;
        }
      }
    }

    /// <summary>
    /// 受信器設定DataGridViewのデータをセット　
    /// </summary>
    /// <param name="pc"></param>
    private void ReceiverControl(PCData pc)
    {

      // Each table row becomes one grid row. A row whose ID matches m_data.Receiver[j] is shown in
      // aqua, its first cell is locked and grey, and colReceiverNo is set to rcv.Length - j.
      // Unmatched rows keep -1.
      ReceiverData[] rcv = m_data.Receiver;
      int num = 0;
      dgvReceiver.Rows.Clear();
      string filter = string.Empty;
      // An empty filter string selects every row.
      dsLogData.受信器設定Row[] rrow = (dsLogData.受信器設定Row[])pc.TbRcv.Select(filter);
      for (int i = 0; i < rrow.Length; i++)
      {

        dgvReceiver.Rows.Add();
        // IDs are shown in hexadecimal, so 255 appears as "FF"; ReceiverTableSet parses them back
        // in base 16.
        dgvReceiver.Rows[i].Cells["col受信器ID"].Value = rrow[i].受信器ID.ToString("X");
        if (rrow[i]["受信器名称"] != System.DBNull.Value)
        {
          dgvReceiver.Rows[i].Cells["col受信器名称"].Value = rrow[i].受信器名称;
        }
        dgvReceiver.Rows[i].Cells["colReceiverNo"].Value = -1;
        for (int j = 0; j < rcv.Length; j++)
        {
          if (rrow[i].受信器ID == rcv[j].ID)
          {
            dgvReceiver.Rows[i].Cells["col受信器ID"].Style.BackColor = Color.Aqua;
            dgvReceiver.Rows[i].Cells[0].ReadOnly = true;
            dgvReceiver.Rows[i].Cells[0].Style.BackColor = Color.Gray;
            dgvReceiver.Rows[i].Cells["colReceiverNo"].Value = (rcv.Length - j);
          }
          num++;
        }
      }
      // Sorting colReceiverNo in descending order lists registered receivers in m_data order. With
      // three receivers, j = 0, 1, 2 give 3, 2, 1, and unregistered rows at -1 fall to the bottom.
      dgvReceiver.Sort(dgvReceiver.Columns["colReceiverNo"], System.ComponentModel.ListSortDirection.Descending);
    }
    /// <summary>
    /// 送信器設定DataGridViewのデータをセット  
    /// </summary>
    /// <param name="pc"></param>
    /// <param name="group"></param>
    private void TransmitterControl(PCData pc, GroupData[] group)
    {
      GlobalData data = new GlobalData();
      ArrayList delrow = new ArrayList();
      dgvTransmitter.Rows.Clear();

      dsLogData.送信器設定Row[] trow = (dsLogData.送信器設定Row[])pc.TbTrn.Select();
      ArrayList saveWatch = new ArrayList();

      // a copy of the grid's style keeps its colours: Mono paints with an empty ForeColor as given (no text)
      DataGridViewCellStyle defstyle = new DataGridViewCellStyle(dgvTransmitter.DefaultCellStyle);
      defstyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      defstyle.Font = new Font("MS UI Gothic", 9);
      dgvTransmitter.DefaultCellStyle = defstyle;

      // The combo list is rebuilt from the first twelve groups, so group must hold at least twelve
      // entries. Item position i stands for group number i + 1.
      DataGridViewComboBoxColumn cell = (DataGridViewComboBoxColumn)dgvTransmitter.Columns["colグループ"];
      cell.Items.Clear();

      for (int i = 0; i < 12; i++)
      {
        cell.Items.Add(group[i].GroupName);
      }
      cell.DefaultCellStyle.Font = new Font("MS UI Gothic", 9);
      cell.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;

      for (int i = 0; i < trow.Length; i++)
      {
        dgvTransmitter.Rows.Add();
        dgvTransmitter.Rows[i].Cells["col送信器ID"].Value = trow[i].送信器ID.ToString("X");
        if (trow[i]["送信器名称"] != System.DBNull.Value)
        {
          dgvTransmitter.Rows[i].Cells["col送信器名称"].Value = trow[i].送信器名称;
        }
        else
        {
          dgvTransmitter.Rows[i].Cells["col送信器名称"].Value = string.Empty;
        }
        DataGridViewComboBoxCell ccell = (DataGridViewComboBoxCell)dgvTransmitter.Rows[i].Cells["colグループ"];
        // グループ番号 is 1-based, so number 3 selects group[2] for the name colour and combo item 2.
        dgvTransmitter.Rows[i].Cells["col送信器名称"].Style.BackColor = group[trow[i].グループ番号 - 1].GroupColor;


        ccell.Value = ccell.Items[trow[i].グループ番号 - 1];
        dgvTransmitter.Rows[i].Cells["colグループNo"].Value = trow[i].グループ番号;
        // N0 formats the count without decimals and with group separators, so 12345 shows as
        // 12,345 where the culture uses commas.
        dgvTransmitter.Rows[i].Cells["col収録データ数"].Value = trow[i].収録データ数.ToString("N0");
  
          // The first transmitter in m_data whose ID matches marks the row as registered. The ID
          // cell is aqua for a Terminal and the 中継Color setting otherwise, and the first cell is
          // locked grey. colReg is set to rtrans.Length - j for ordering, and the receiver name
          // comes from m_data.Receiver through the 1-based ReceiverNo.
          TransmitterData[] rtrans = m_data.Transmitter;
          for (int j = 0; j < rtrans.Length; j++)
          {
            if (rtrans[j].ID == Convert.ToInt32(trow[i]["送信器ID"].ToString()))
            {
              if (rtrans[j].Terminal)
              {
                dgvTransmitter.Rows[i].Cells["col送信器ID"].Style.BackColor = Color.Aqua;

              }
              else
              {
                dgvTransmitter.Rows[i].Cells["col送信器ID"].Style.BackColor = Settings.Default.中継Color;

              }
              dgvTransmitter.Rows[i].Cells[0].ReadOnly = true;
              dgvTransmitter.Rows[i].Cells[0].Style.BackColor = Color.Gray;
              dgvTransmitter.Rows[i].Cells["colReg"].Value = (rtrans.Length - j);
              dgvTransmitter.Rows[i].Cells["col登録受信器名称"].Value = m_data.Receiver[rtrans[j].ReceiverNo - 1].Name;
              break;
            }
          }
        
      }
      // Sorting colReg in descending order lists registered transmitters in m_data order, as in
      // the receiver grid.
      dgvTransmitter.Sort(dgvTransmitter.Columns["colReg"], System.ComponentModel.ListSortDirection.Descending);
    }
    #endregion


    #region コントロールからPCデータを作成　ReceiverTableSet・TransmitterTableSet・GroupDataSet・SetPC

    /// <summary>
    /// 受信器のデータテーブルを設定
    /// </summary>
    /// <param name="pc"></param>
    private void ReceiverTableSet(PCData pc)
    {

      LogDataDb logDb = new LogDataDb();

      // pc.TbRcv is replaced with a freshly read table first, so only the names and deletions from
      // the grid are applied on top of the stored rows.
      pc.TbRcv = logDb.ReadReciverData();

      for (int i = 0; i < dgvReceiver.Rows.Count; i++)
      {
        // The grid shows IDs in hexadecimal, so they are parsed back in base 16; "FF" gives 255,
        // which then goes into the Select filter.
        int id = Convert.ToInt32(dgvReceiver.Rows[i].Cells["col受信器ID"].Value.ToString(), 16);
        dsLogData.受信器設定Row[] rwr = (dsLogData.受信器設定Row[])pc.TbRcv.Select("受信器ID = '" + id.ToString() + "'");

        // Grid rows that have no matching table row are skipped.
        if (rwr.Length > 0)
        {
          if (dgvReceiver.Rows[i].Visible)
          {
            if (dgvReceiver.Rows[i].Cells["col受信器名称"].Value == null)
            {

              rwr[0].受信器名称 = string.Empty;
            }
            else
            {
              rwr[0].受信器名称 = dgvReceiver.Rows[i].Cells["col受信器名称"].Value.ToString();
            }

          }
          else
          {

            // A hidden row deletes its table row; DataRow.Delete marks a stored row as Deleted so
            // the update can remove it.
            rwr[0].Delete();
          }
        }

      }
    }
    //送信器設定
    private void TransmitterTableSet(PCData pc)
    {
      // Unlike ReceiverTableSet, this edits pc.TbTrn as it stands and records hidden rows by ID in
      // m_delid instead of deleting them. An exception is logged and ends the loop, and rows
      // handled before it stay updated.
      try
      {
        for (int i = 0; i < dgvTransmitter.Rows.Count; i++)
        {
          int id = Convert.ToInt32(dgvTransmitter.Rows[i].Cells["col送信器ID"].Value.ToString(), 16);
          dsLogData.送信器設定Row[] rtr = (dsLogData.送信器設定Row[])pc.TbTrn.Select(("送信器ID  = '" + id.ToString()) + "'");

          if (rtr.Length > 0)
          {
            if (dgvTransmitter.Rows[i].Visible)
            {
              if (dgvTransmitter.Rows[i].Cells["col送信器名称"].Value != null)
              {
                rtr[0].送信器名称 = dgvTransmitter.Rows[i].Cells["col送信器名称"].Value.ToString();
              }
              else
              {
                rtr[0].送信器名称 = string.Empty;
              }

              // colグループNo holds the 1-based group number, set at load or by the combo handler.
              rtr[0].グループ番号 = Convert.ToByte(dgvTransmitter.Rows[i].Cells["colグループNo"].Value);
            }
            else
            {
              m_delid.Add(id);
            }
          }
        }
      }
      catch (Exception ex)
      { m_debug.DebugLog("送信器名称", ex); }
    }

    /// <summary>
    /// グループの名称とカラーを設定
    /// </summary>
    /// <param name="group"></param>
    private void GroupControl(GroupData[] group)
    {
      // Row i shows group number i + 1. The colour is kept in the cell style rather than the
      // value, which is what dgvGroup_CellClick edits and GroupDataSet reads.
      dgvGroup.Rows.Clear();

      for (int i = 0; i < group.Length; i++)
      {
        dgvGroup.Rows.Add();
        dgvGroup.Rows[i].Cells["colグループ番号"].Value = (i + 1);
        dgvGroup.Rows[i].Cells["colグループ名称"].Value = group[i].GroupName;
        dgvGroup.Rows[i].Cells["colグループカラー"].Style.BackColor = group[i].GroupColor;

      }
    }
    private void GroupDataSet(GroupData[] group)
    {

      // Grid rows map to group entries by index, so the grid must have no more rows than group has
      // entries, as GroupControl builds it. An empty name cell becomes an empty string.
      for (int i = 0; i < dgvGroup.Rows.Count; i++)
      {
        if (dgvGroup.Rows[i].Cells["colグループ名称"].Value != null)
        {
          group[i].GroupName = dgvGroup.Rows[i].Cells["colグループ名称"].Value.ToString();
        }
        else
        {
          group[i].GroupName = string.Empty;
        }
        group[i].GroupColor = dgvGroup.Rows[i].Cells["colグループカラー"].Style.BackColor;
      }
    }
    /// <summary>
    /// 電子メール設定のコントロール値をセットする
    /// </summary>
    /// <param name="pc"></param>
    private void MailAddressControl(PCData pc)
    {
      // The five ucSendAddress controls pair with pc.Mails by index.
      ucSendAddress[] uc = new ucSendAddress[5] { ucSendAddress1, ucSendAddress2, ucSendAddress3, ucSendAddress4, ucSendAddress5 };
      MailSetting[] mail = pc.Mails;

      dgvAddress.Rows.Clear();
      //送信器名グループを行にセット
      for (int i = 0; i < m_group.Length; i++)
      {
        this.dgvAddress.Rows.Add();
        this.dgvAddress.Rows[i].Cells["col送信グループ"].Value = m_group[i].GroupName;
        this.dgvAddress.Rows[i].Cells["col送信グループ"].Style.BackColor = m_group[i].GroupColor;
      }
      // The extra last row stands for mail sent when recorded data is lost; each destination's
      // check in it comes from IsLossLogDataMail.
      this.dgvAddress.Rows.Add();
      this.dgvAddress.Rows[dgvAddress.Rows.Count - 1].Cells["col送信グループ"].Value = "収録データ欠損時";
      // chk[i] counts the checked rows for destination i, which decides its header state.
      int[] chk = new int[6];
      //送信チェックをセットする
      for (int i = 0; i < mail.Length; i++)
      {
        uc[i].chkEnable.Checked = mail[i].IsSendAddress;
        uc[i].txtaddress.Text = mail[i].SendAddress;
        // The loop runs one past IsGroup, and j == IsGroup.Length writes the data-loss row. The
        // rows therefore line up only when IsGroup has one entry per group row.
        for (int j = 0; j < mail[i].IsGroup.Length + 1; j++)//送信器設定のグループ色分繰り返す
        {
          if (j == mail[i].IsGroup.Length)
          {
            dgvAddress.Rows[j].Cells["col送信先" + (i + 1).ToString()].Value = mail[i].IsLossLogDataMail;

            if (mail[i].IsLossLogDataMail)
            {
              chk[i] += 1;
            }
          }
          else
          {
            dgvAddress.Rows[j].Cells["col送信先" + (i + 1).ToString()].Value = mail[i].IsGroup[j];
            if (mail[i].IsGroup[j])
            {
              chk[i] += 1;
            }
          }

        }
        // The header summarises the column: Unchecked when no row is checked, Checked when all
        // are, otherwise Indeterminate. With 12 groups there are 13 rows, so 13 checks give
        // Checked and 4 give Indeterminate.
        if (chk[i] == 0)
        {
          dgvAddress.CheckHeader(i + 1, CheckState.Unchecked);
        }
        else if (chk[i] == mail[i].IsGroup.Length + 1)
        {

          dgvAddress.CheckHeader(i + 1, CheckState.Checked);
        }
        else
        {
          dgvAddress.CheckHeader(i + 1, CheckState.Indeterminate);
        }
      }
      dgvAddress.ClearSelection();
    }
    /// <summary>
    /// PCの設定値作成
    /// pc, group, delid
    /// </summary>
    private void SetPC()
    {

      // Errors while writing back the tables and groups are logged, and the scalar settings below
      // are still copied.
      try
      {
        ReceiverTableSet(m_pc);
        TransmitterTableSet(m_pc);
        GroupDataSet(m_group);


      }
      catch (Exception ex)
      {
        m_debug.DebugLog("送受信器名称", ex);
      }
      
        m_pc.LogCycle = pLogCycle;
        m_pc.LogDay = Convert.ToInt32(pLogDay);
        // DateTime.Parse of a bare time gives today's date at that time, so "09" and "05" give
        // today at 09:05:00. SetControl reads back only the hour and minute.
        m_pc.LogTime = DateTime.Parse(pLogHour + ":" + pLogMin + ":00");
        m_pc.IsWarningFlush = pWarningFlush;
        m_pc.IsWarningSound = pWarningSound;
        m_pc.IsWarningMail = pWarningMail;

        m_pc.DataLoss = pDataLoss;

        m_pc.RecieverErrMail = pReceiverErrMail;

        m_pc.IsSmtpAuth = pSmtpAuth;
        m_pc.IsSmtpPop = pSmtpPop;
        m_pc.SmtpServer = pSmtpServer;
        m_pc.SmtpPort = pSmtpPortNo;
        m_pc.SmtpUserID = pSmtpUserName;
        m_pc.SmtpPassword = pSmtpPass;
        m_pc.IsPopbeforeSmtp = pPopbeforeSmtp;
        m_pc.PopServer = pPopServer;
        m_pc.PopUserID = pPopUserID;
        m_pc.PopPassword = pPopPassword;
        m_pc.PopPort = pPopPortNo;
        m_pc.SSLTSL = pSSLTSL;
        m_pc.FromAddress = pFromAddress;

        m_pc.CsvAutoPath = pCsvAutoPath;
        m_pc.IsCSVAuto = pCsvAuto;
        m_pc.CSVAutoSaveTime = pAutoDate;
        m_pc.dtCSVEnd = pEndDate;

        m_pc.MonitorMail = pMonitorMail;
        m_pc.MonitorMailTime = pMonitorTime;
        m_pc.IsMonitorPeriod = pIsMonitorPeriod;
        m_pc.dtMonitorMailStartTime = pMonitorMailPeriodStart;
        m_pc.dtMonitorMailEndTime = pMonitorMailPeriodEnd;
        m_pc.dtMonitorMailTime = DateTime.Parse(pMonitorHour + ":" + pMonitorMin + ":00");

        m_pc.BackUp = pBackup;
        m_pc.BackUpDay = Convert.ToInt32(pBackupDay);
        m_pc.dtBackUpTime = DateTime.Parse(pBackupHour + ":" + pBackupMin + ":00");
        m_pc.BackUpPath = pBackupPath;
        m_pc.BackupGeneration = Convert.ToInt32(numGeneration.Value);

        ucSendAddress[] uc = new ucSendAddress[5] { ucSendAddress1, ucSendAddress2, ucSendAddress3, ucSendAddress4, ucSendAddress5 };
        MailSetting[] mail = m_pc.Mails;


        // This reverses MailAddressControl: group rows are read by index, then the row after the
        // last group gives the data-loss flag.
        for (int i = 0; i < mail.Length; i++)
        {
          mail[i].IsSendAddress = uc[i].chkEnable.Checked;
          mail[i].SendAddress = uc[i].txtaddress.Text;
          for (int j = 0; j < mail[i].IsGroup.Length; j++)
          {
            mail[i].IsGroup[j] = Convert.ToBoolean(dgvAddress.Rows[j].Cells["col送信先" + (i + 1).ToString()].Value);
          }
          mail[i].IsLossLogDataMail = Convert.ToBoolean(dgvAddress.Rows[mail[i].IsGroup.Length].Cells["col送信先" + (i + 1).ToString()].Value);
        }

        m_pc.CsvAutoPath = pCsvAutoPath;
        m_pc.DataReadRetry = pDataReadRetry;
        m_pc.IsFTP = pFTPSend;
        m_pc.FTPPath = pFTPPath;
        m_pc.FTPServer = pFTPServer;
        m_pc.FTPUserId = pFTPUserID;
        m_pc.FTPPassword = pFTPPassword;
        m_pc.FTPPort = pFTPPortNo;
        m_pc.FTPServerFolder = pFTPServerFolder;
        m_pc.FTPInterval = pFTPInterbal;

        m_pc.HTMLFileName = pHTMLFileName;
        m_pc.IsHTML = pHTML;
        m_pc.HTMLPath = pHTMLSaveFolder;




      
    }
    #endregion


    /// <summary>
    /// 適用ボタン押下
    /// SetPC
    /// 設定変更チェック PCSettingChangeCheck
    /// DB　UpdateSettingDataThread
    /// GlobalData　　m_data
    /// イベント発行
    /// コントロール更新
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      //電子メールアドレスが指定入力の場合、入力値チェック
    
      if (!IsNameCheck())
      {
        return;
      }

      bool chk;
      // The sender address is checked only when it is filled in, while each enabled destination is
      // checked whatever its length.
      if (txtFromAddress.Text.Length > 0)
      {
        chk = IsMailFormatCheck(txtFromAddress.Text);
        if (!chk)
        {
          m_msg.MessageShowDefault1(this, "送信元電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }
      }
      ucSendAddress[] uc = new ucSendAddress[5] { ucSendAddress1, ucSendAddress2, ucSendAddress3, ucSendAddress4, ucSendAddress5 };
      String errmail = string.Empty;
      for (int i = 0; i < uc.Length; i++)
      {
        if (uc[i].chkEnable.Checked)
        {

          chk = IsMailFormatCheck(uc[i].txtaddress.Text);
          if (!chk)
          {
            if (errmail == string.Empty)
            {
              // Failing destinations are gathered into one message, so destinations 2 and 4 give
              // the prefix "送信先2、4".
              errmail = errmail + "送信先" + (i+1).ToString();
            }
            else
            {
              errmail = errmail + "、" + (i + 1).ToString();
            }
          }
        }
      }
      if (errmail != string.Empty)
      {
        m_msg.MessageShowDefault1(this, errmail + "電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
     
      // The old mail settings are copied before SetPC writes the form into the same m_pc.Mails
      // objects, so PCSettingChangeCheck can compare old with new. IsGroup is cloned separately so
      // the copy keeps its own array.
      MailSetting[] mail = new MailSetting[5];
      for (int i = 0; i < mail.Length; i++)
      {
        mail[i] = m_pc.Mails[i].Clone();
        mail[i].IsGroup = (bool[])m_pc.Mails[i].IsGroup.Clone();
      }
      // The form stays disabled while saving, and the finally block re-enables it on every exit,
      // including the early return after a failed update.
      this.Enabled = false;
      frmWaitForm wait = new frmWaitForm();
      try
      {
        SetPC();
        String logtext;
        String errtext;
        // The change text is built before the database update, comparing m_data's current values
        // with the edited m_pc and m_group. Non-empty text is written to the operation history
        // after a successful save.
        logtext = PCSettingChangeCheck(m_data.PC, m_pc, m_data.Group, m_group, mail);

        errtext = m_dbthread.UpdateSettingDataThread(m_pc, m_pc.TbRcv, m_pc.TbTrn, m_delid);

        // When an error text comes back, the transmitter table is reread and the grid values are
        // applied to it again. m_data is left unchanged.
        if (errtext != string.Empty)
        {
          m_msg.MessageShowDefault1(this, "PCの設定に失敗しました。", "PC設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          m_pc.TbTrn = m_dbthread.ReadTransmitterDataThread();
          TransmitterTableSet(m_pc);//送受信器名称を戻す

          return;
        }

        // Groups are written only after the PC settings succeed, and TbTrn is then reread so rows
        // removed through m_delid drop out of it.
        m_dbthread.UpdateALLGroupDataThread(m_group, m_pc.TbTrn);//全てのグループを更新する
        m_pc.TbTrn = m_dbthread.ReadTransmitterDataThread();//送受信器設定の削除データを更新  
        

        //更新履歴の作成
        if (logtext != string.Empty)
        {
          m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "PC設定", "PC設定変更", m_data.User.Comment, logtext);
        }

        //m_data.PCデータ、m_data.グループデータをセットする
        m_data.PC = m_pc.Clone();
        // The tables are copied with DataTable.Copy, so m_data holds its own rows. m_data.Group
        // receives the same array object as m_group.
        m_data.PC.TbRcv = (dsLogData.受信器設定DataTable)m_pc.TbRcv.Copy();
        m_data.PC.TbTrn = (dsLogData.送信器設定DataTable)m_pc.TbTrn.Copy();
        m_data.Group = m_group;
        p_MenuForm.PCSettingComplete(m_data);



        m_msg.MessageShowDefault1(this, "PCの設定を適用しました", "PC設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        // SetControl rebuilds every grid from the saved m_pc and m_group, which also removes the
        // rows that were hidden for deletion.
        SetControl();
        p_MenuForm.UpdateCSV(true);
      }
      catch (Exception f)
      {
        m_debug.DebugLog("btnOk_Click", f);
        m_msg.MessageShowDefault1(this, "PCの設定に失敗しました。", "PC設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      finally
      {
        // The wait form is closed only when it is showing, and it is disposed either way.
        if (wait.Visible)
        {
          wait.Close();
        }
        wait.Dispose();
        this.Enabled = true;
      }
    }
    /// <summary>
    /// SMTP認証
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkSMTPAuth_CheckedChanged(object sender, EventArgs e)
    {
      // The port box gets the usual default for the chosen mode: 465 for SSL and 587 otherwise
      // under SMTP authentication, and 25 for POP before SMTP or no authentication. Only the mode
      // groups and radio buttons are switched here; the inner SMTP and POP groups follow the radio
      // choice.
      if (chkSmtpAuth.Checked)
      {
        rdosmtp.Enabled = true;
        rdopop.Enabled = true;
        gpSmtpAuth.Enabled = true;
        gpPopBeforeSmtp.Enabled = true;
        if (rdosmtp.Checked)
        {
          txtSmtpPort.Text = cmbSSLTLS.SelectedIndex == (int)SslTlsType.SSL ? "465" : "587";
          gpsmtp.Enabled = true;
          gpPop.Enabled = false;
        }
        else
        {
          txtSmtpPort.Text = "25";
          gpsmtp.Enabled = false;
          gpPop.Enabled = true;
        }
      }
      else
      {
        txtSmtpPort.Text = "25";
        rdosmtp.Enabled = false;
        gpSmtpAuth.Enabled = false;
        rdopop.Enabled = false;
        gpPopBeforeSmtp.Enabled = false;
      }
    }
    /// <summary>
    /// SMTP認証のSMTPを選択
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void rdosmtp_CheckedChanged(object sender, EventArgs e)
    {
      // Index 1 of cmbSSLTLS gives 465 and any other index gives 587. Switching to POP before SMTP
      // resets the port to 25.
      if (rdosmtp.Checked)
      {
        gpsmtp.Enabled = true;
        gpPop.Enabled = false;
        int selected = cmbSSLTLS.SelectedIndex;
        if (selected == 1)
        {
          txtSmtpPort.Text = "465";
        }
        else
        {
          txtSmtpPort.Text = "587";
        }
      }
      else
      {
        gpsmtp.Enabled = false;
        gpPop.Enabled = true;
        txtSmtpPort.Text = "25";

      }
    }
    /// <summary>
    /// SMTP認証のSMTP暗号化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmbSSLTLS_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The port changes only while SMTP authentication by SMTP is selected, so POP before SMTP
      // keeps port 25.
      if (rdosmtp.Checked)
      {
        switch (cmbSSLTLS.SelectedIndex)
        {
          case (int)SslTlsType.SSL:
            txtSmtpPort.Text = "465";
            break;
          case (int)SslTlsType.TSL:
            txtSmtpPort.Text = "587";
            break;
          default:
            txtSmtpPort.Text = "587";
            break;
        }
      }
    }








	}
}
