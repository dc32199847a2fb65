/*
 * Axis label units of the trend graph (トレンドグラフ軸ラベル設定 of frmGraph): the table
 * トレンドグラフ単位一覧 as a list of 単位 and 少数点位置 in NO order, with 追加, 変更 and 削除.
 * Each change goes straight to the database through LogDataDb (InsertUnitList, UpdateUnitList,
 * DeleteUnitList, then UpdateUnitNO numbers the rest 1, 2, … again, as frmGraphSetting finds a
 * unit by its place in the list) and the list is read again into tbUnit; IsChange tells frmGraph
 * to take tbUnit over.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AnalysisMD.ds;

namespace AnalysisMD
{
    /// <summary>
    /// トレンドグラフ軸ラベル設定画面
    /// </summary>
    public partial class frmGraphUnit : ctl.ChildForm
    {
        // 登録できる単位の数(InsertUnitListのID 0～29)
        private const int MAXUNITNUM = 30;

        // 単位一覧
        private dsLogData.トレンドグラフ単位一覧DataTable m_tbUnit = new dsLogData.トレンドグラフ単位一覧DataTable();

        // 単位一覧を変更したか
        private bool m_isChange = false;

        // データベースのインスタンス名
        private string m_InstanceName = ".\\MD8ETH";

        /// <summary>
        /// 単位一覧(変更後はデータベースから読み直した一覧)
        /// </summary>
        public dsLogData.トレンドグラフ単位一覧DataTable tbUnit
        {
            get { return m_tbUnit; }
            // A table set before the form is shown fills the list at load time. After any change,
            // the getter returns the table read back from the database.
            set { m_tbUnit = value; }
        }

        /// <summary>
        /// 単位一覧を変更した場合true
        /// </summary>
        public bool IsChange
        {
            // Becomes true after any add, change or delete whose re-read of the list succeeds,
            // even when the database step itself did not succeed.
            get { return m_isChange; }
        }

        /// <summary>
        /// データベースのインスタンス名
        /// </summary>
        public string InstanceName
        {
            // NewDb uses this name for every database call on this form.
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmGraphUnit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        private void frmGraphUnit_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // Load shows the table handed in through tbUnit; it does not read the database.
            UnitListView();
        }

        /// <summary>
        /// 選択した単位を入力欄へ
        /// </summary>
        private void dgvUnit_SelectionChanged(object sender, EventArgs e)
        {
            dsLogData.トレンドグラフ単位一覧Row row = SelectedRow();
            if (row != null)
            {
                txtUnit.Text = row.単位;
                // NumericUpDown rejects values above its Maximum of 4, so a larger stored value is
                // shown as 4. For example, 6 becomes 4. When no row is selected, the inputs keep
                // their last values.
                nudPoint.Value = Math.Min(row.少数点位置, (int)nudPoint.Maximum);
            }
        }

        /// <summary>
        /// 追加ボタン
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Trimming makes an entry of only spaces count as empty and keeps padded text from
            // passing as a new unit.
            string unit = txtUnit.Text.Trim();
            if (!UnitCheck(unit, null))
            {
                return;
            }
            // The limit is checked against the rows held in memory, so a list of 30 refuses
            // another unit before the database is called.
            if (m_tbUnit.Rows.Count >= MAXUNITNUM)
            {
                m_msg.MessageShowDefault1(this, "単位は" + MAXUNITNUM.ToString() + "件まで登録できます。", "軸ラベル設定",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!NewDb().InsertUnitList(unit, (int)nudPoint.Value))
            {
                m_msg.MessageShowDefault1(this, "単位を追加できませんでした。", "軸ラベル設定",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The list is read again whether or not the insert succeeded.
            ReadUnitList();
        }

        /// <summary>
        /// 変更ボタン
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            dsLogData.トレンドグラフ単位一覧Row row = SelectedRow();
            if (row == null)
            {
                return;
            }
            string unit = txtUnit.Text.Trim();
            // Passing the row lets it keep its own name without being reported as a duplicate.
            if (!UnitCheck(unit, row))
            {
                return;
            }
            // The unit is found by its old 単位 and renamed, and the list is read again whatever the
            // call returns.
            NewDb().UpdateUnitList(row.単位, unit, (int)nudPoint.Value);
            ReadUnitList();
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            dsLogData.トレンドグラフ単位一覧Row row = SelectedRow();
            if (row == null)
            {
                return;
            }
            DialogResult result = m_msg.MessageShowDefault1(this, "単位「" + row.単位 + "」を削除しますか？", "軸ラベル設定",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return;
            }

            // One LogDataDb serves both the delete and the renumbering.
            LogDataDb db = NewDb();
            if (db.DeleteUnitList(row.ID))
            {
                // 残りの単位のNOを1から振り直す
                int no = 1;
                // m_tbUnit still holds the old rows, so the deleted ID is left out and the rest
                // are taken in NO order. Each row is updated by its 単位 text, which UnitCheck keeps
                // unique. For example, A=1, B=2, C=3 with B deleted becomes A=1, C=2.
                foreach (DataRow dr in m_tbUnit.Select("ID <> " + row.ID.ToString(), "NO ASC"))
                {
                    db.UpdateUnitNO(dr["単位"].ToString(), no);
                    no++;
                }
            }
            ReadUnitList();
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 入力した単位の確認(空欄、重複)
        /// </summary>
        /// <param name="unit">単位</param>
        /// <param name="self">変更する行(追加時はnull)</param>
        private bool UnitCheck(string unit, dsLogData.トレンドグラフ単位一覧Row self)
        {
            string msg = string.Empty;
            // The empty check comes first. The duplicate test compares the exact string and skips
            // the row being changed by reference; that is the same object, since grid Tags hold
            // rows of m_tbUnit. A failure shows one message and returns false.
            if (unit == string.Empty)
            {
                msg = "単位を入力して下さい。";
            }
            else
            {
                foreach (dsLogData.トレンドグラフ単位一覧Row dr in m_tbUnit.Rows)
                {
                    if (dr != self && dr.単位 == unit)
                    {
                        msg = "「" + unit + "」は既に登録されています。";
                        break;
                    }
                }
            }
            if (msg != string.Empty)
            {
                m_msg.MessageShowDefault1(this, msg, "軸ラベル設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 単位一覧をデータベースから読み直す
        /// </summary>
        private void ReadUnitList()
        {
            string strerror = string.Empty;
            dsLogData.トレンドグラフ単位一覧DataTable tb = NewDb().ReadUnitListData(ref strerror);
            // On a read error, m_tbUnit, IsChange and the grid are all left unchanged.
            if (strerror != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "単位一覧を読み込めませんでした。\r\n" + strerror, "軸ラベル設定",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            m_tbUnit = tb;
            m_isChange = true;
            UnitListView();
        }

        /// <summary>
        /// 単位一覧をNO順に表示
        /// </summary>
        private void UnitListView()
        {
            dgvUnit.Rows.Clear();
            // Each grid row keeps its DataRow in Tag so that SelectedRow can map the selection
            // back to the table.
            foreach (DataRow dr in m_tbUnit.Select("", "NO ASC"))
            {
                int index = dgvUnit.Rows.Add(dr["NO"], dr["単位"], dr["少数点位置"]);
                dgvUnit.Rows[index].Tag = dr;
            }
            // Runs the selection handler directly so that the inputs show the row that is current
            // after the rebuild.
            dgvUnit_SelectionChanged(dgvUnit, EventArgs.Empty);
        }

        /// <summary>
        /// 選択中の単位(無ければnull)
        /// </summary>
        private dsLogData.トレンドグラフ単位一覧Row SelectedRow()
        {
            if (dgvUnit.CurrentRow == null)
            {
                // There is no current row when the list is empty.
                return null;
            }
            // Returns null if the Tag does not hold a row of this table type.
            return dgvUnit.CurrentRow.Tag as dsLogData.トレンドグラフ単位一覧Row;
        }

        /// <summary>
        /// 表示中のインスタンスに接続するLogDataDb
        /// </summary>
        private LogDataDb NewDb()
        {
            // Each operation gets a new LogDataDb pointed at the form's instance.
            LogDataDb db = new LogDataDb();
            db.InstanceName = m_InstanceName;
            return db;
        }
    }
}
