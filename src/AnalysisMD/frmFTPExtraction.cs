/*
 * FTP抽出日時 (engineering): frmPCSetting opens it with Shift+Alt+F while its engineering page is
 * shown and hands it a clone of the shared data in p_data. The automatic FTP upload sends only
 * data newer than an extraction time and moves that time on after each upload: one time each for
 * the operation and alarm history files (設定データ "FTP送信抽出日時_操作履歴/_警報履歴") and one per
 * transmitter for its log data (table 送信器FTP抽出時間). This window shows those times and writes
 * the ones the user changes back to the database, so that data can be sent again or skipped.
 * The running recorder keeps the two history times in memory; it reads the database values at
 * its next start. The per-transmitter times are read before each upload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnalysisMD.ds;

namespace AnalysisMD
{
    public partial class frmFTPExtraction : ctl.ChildForm
    {
        private const string TIMEFORMAT = "yyyy/MM/dd HH:mm:ss";

        // 送信器ID → 読み込んだ抽出日時（表示文字列）
        private Dictionary<int, string> m_readTimes = new Dictionary<int, string>();

        public frmFTPExtraction()
        {
            InitializeComponent();
        }

        private void frmFTPExtraction_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            dtpOpExtract.Value = PickerValue(dtpOpExtract, m_data.DtFTPOpExtractTime);
            dtpAlarmExtract.Value = PickerValue(dtpAlarmExtract, m_data.DtFTPAlarmExtractTime);

            LogDataDb db = new LogDataDb();
            foreach (dsLogData.送信器設定Row row in m_data.PC.TbTrn.Rows)
            {
                DateTime dt = db.ReadFtpDateTime(row.送信器ID);
                // 抽出日時が未登録の送信器は空欄（全データが送信対象）
                string text = dt == DateTime.MinValue ? string.Empty : dt.ToString(TIMEFORMAT);
                m_readTimes[row.送信器ID] = text;

                int index = dgvTransmitter.Rows.Add(row.送信器ID.ToString("X"), row["送信器名称"].ToString(), text);
                dgvTransmitter.Rows[index].Tag = row.送信器ID;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgvTransmitter.EndEdit();

            // 入力チェック（空欄は変更なしとして扱う）
            Dictionary<int, DateTime> changed = new Dictionary<int, DateTime>();
            foreach (DataGridViewRow row in dgvTransmitter.Rows)
            {
                int id = (int)row.Tag;
                string text = Convert.ToString(row.Cells[colExtractTime.Index].Value).Trim();
                if (text == string.Empty || text == m_readTimes[id])
                {
                    continue;
                }

                DateTime dt;
                if (!DateTime.TryParse(text, out dt))
                {
                    m_msg.MessageShowDefault1(this, "送信器ID：" + id.ToString("X") + " の抽出日時の入力形式が正しくありません。\r\n" + TIMEFORMAT + " の形式で入力して下さい。",
                        "FTP抽出日時", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvTransmitter.CurrentCell = row.Cells[colExtractTime.Index];
                    return;
                }
                changed[id] = dt;
            }

            LogDataDb db = new LogDataDb();
            if (dtpOpExtract.Value != PickerValue(dtpOpExtract, m_data.DtFTPOpExtractTime))
            {
                db.UpdateFtpOpExtractTime(dtpOpExtract.Value);
                m_data.DtFTPOpExtractTime = dtpOpExtract.Value;
            }
            if (dtpAlarmExtract.Value != PickerValue(dtpAlarmExtract, m_data.DtFTPAlarmExtractTime))
            {
                db.UpdateFtpAlarmExtractTime(dtpAlarmExtract.Value);
                m_data.DtFTPAlarmExtractTime = dtpAlarmExtract.Value;
            }
            foreach (KeyValuePair<int, DateTime> pair in changed)
            {
                db.UpdateFtpDateTime(pair.Key, pair.Value);
                m_readTimes[pair.Key] = pair.Value.ToString(TIMEFORMAT);
            }

            m_msg.MessageShowDefault1(this, "FTP抽出日時を更新しました。", "FTP抽出日時", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A DateTimePicker cannot show a date before its MinDate (1753); an older stored time is
        /// shown as MinDate.
        /// </summary>
        private static DateTime PickerValue(DateTimePicker picker, DateTime value)
        {
            return value < picker.MinDate ? picker.MinDate : value;
        }
    }
}
