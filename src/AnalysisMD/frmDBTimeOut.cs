/*
 * Database time-outs of the viewer (データベースタイムアウト設定, opened by Shift+Alt+D): the five
 * values of DBTimeOut that SettingData keeps. OK puts the entered values into DBTimeOut and saves
 * them with SettingData.WriteDBTimeOut; the viewer then takes DBTimeOut over.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// データベースタイムアウト設定画面
    /// </summary>
    public partial class frmDBTimeOut : ctl.BaseForm
    {
        private DBTimeOut m_dbtimeout = new DBTimeOut();

        /// <summary>
        /// データベースタイムアウト (OKで更新される)
        /// </summary>
        public DBTimeOut DBTimeOut
        {
            get { return m_dbtimeout; }
            set { m_dbtimeout = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmDBTimeOut()
        {
            InitializeComponent();
        }

        private void frmDBTimeOut_Load(object sender, EventArgs e)
        {
            nudSetting.Value = m_dbtimeout.ndbSettingTimeOut;
            nudLogRead.Value = m_dbtimeout.ndbLogReadTimeOut;
            nudLogWrite.Value = m_dbtimeout.ndbLogWriteTimeOut;
            nudLogExtraction.Value = m_dbtimeout.ndbLogExtractionTimeOut;
            nudSummary.Value = m_dbtimeout.ndbSummaryTimeOut;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DBTimeOut dbtimeout = m_dbtimeout.Clone();
            dbtimeout.ndbSettingTimeOut = (int)nudSetting.Value;
            dbtimeout.ndbLogReadTimeOut = (int)nudLogRead.Value;
            dbtimeout.ndbLogWriteTimeOut = (int)nudLogWrite.Value;
            dbtimeout.ndbLogExtractionTimeOut = (int)nudLogExtraction.Value;
            dbtimeout.ndbSummaryTimeOut = (int)nudSummary.Value;

            SettingData settingData = new SettingData();
            settingData.WriteDBTimeOut(dbtimeout);

            m_dbtimeout = dbtimeout;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
