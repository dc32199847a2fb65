/*
 * Which groups the transmitter lists show (グループ表示設定 of frmCsvExport, frmExport and
 * frmGraphSetting): one check box per group (name and colour of m_data.Group), bit n-1 of
 * 画面設定.グループ for group n, per ScreenType. OK keeps the choice in m_data.PC.TbScreenSetting,
 * which the caller reads back, and saves it: the recorder's table comes from the database and goes
 * back there (like frmDisplaySettingReceiver); the viewer's comes from its settings file
 * (SettingData.ReadScreen, rows with no original version) and goes back with WriteScreen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AnalysisMD.ds;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>
    /// グループ表示設定画面
    /// </summary>
    public partial class frmDisplaySettingGroup : ChildForm
    {
        // 画面名称(画面設定の行)
        private string m_strScreenType = string.Empty;

        /// <summary>
        /// 画面名称
        /// </summary>
        public string ScreenType
        {
            get { return m_strScreenType; }
            set { m_strScreenType = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmDisplaySettingGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード：グループ名と現在の表示設定
        /// </summary>
        private void frmDisplaySettingGroup_Load(object sender, EventArgs e)
        {
            int group = 0xFFF;

            dsLogData.画面設定Row[] dss = m_data.PC.TbScreenSetting.Select("画面名称 = '" + m_strScreenType + "'") as dsLogData.画面設定Row[];
            if (dss.Length > 0)
            {
                group = dss[0].グループ;
            }

            CheckBox[] chkArray = GroupCheckBoxes();
            for (int i = 0; i < chkArray.Length; i++)
            {
                chkArray[i].Text = m_data.Group[i].GroupName;
                chkArray[i].BackColor = m_data.Group[i].GroupColor;
                chkArray[i].Checked = Convert.ToBoolean((group >> i) & 1);
            }
        }

        /// <summary>
        /// OKボタン：表示設定を保存
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            CheckBox[] chkArray = GroupCheckBoxes();
            int group = 0;
            for (int i = 0; i < chkArray.Length; i++)
            {
                if (chkArray[i].Checked)
                {
                    group |= 1 << i;
                }
            }

            dsLogData.画面設定DataTable tb = m_data.PC.TbScreenSetting;
            // ビューアーの設定ファイルから読んだ行は元の値を持たない
            bool isFile = tb.Rows.Count > 0 && tb.Select("", "", DataViewRowState.OriginalRows).Length == 0;

            dsLogData.画面設定Row[] dss = tb.Select("画面名称 = '" + m_strScreenType + "'") as dsLogData.画面設定Row[];
            if (dss.Length > 0)
            {
                // 設定値を更新する
                dss[0].グループ = group;
            }
            else
            {
                // 保存する
                dsLogData.画面設定Row rd = tb.New画面設定Row();
                rd.画面名称 = m_strScreenType;
                rd.グループ = group;
                rd.受信器 = 0x3F;
                tb.Add画面設定Row(rd);
            }

            if (isFile)
            {
                SettingData settingData = new SettingData();
                settingData.WriteScreen(tb);
            }
            else
            {
                LogDataDb db = new LogDataDb();
                db.UpdateScreenSetting(tb);
                m_data.PC.TbScreenSetting = db.ReadScreenSetting();
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// グループ1～12のチェックボックス
        /// </summary>
        private CheckBox[] GroupCheckBoxes()
        {
            return new CheckBox[] { chkGroup1, chkGroup2, chkGroup3, chkGroup4, chkGroup5, chkGroup6,
                                    chkGroup7, chkGroup8, chkGroup9, chkGroup10, chkGroup11, chkGroup12 };
        }
    }
}
