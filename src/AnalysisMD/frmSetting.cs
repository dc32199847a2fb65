/*
 * Alarm settings of the viewer (警報設定): whether an alarm flashes the window and whether it sounds
 * the buzzer. OK stores both flags in the PCData the viewer handed over (the viewer's own object),
 * saves them with SettingData.WriteAlarmSetting and, when flashing is turned off, stops a
 * flashing that is running.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 警報設定画面
    /// </summary>
    public partial class frmSetting : ctl.BaseForm
    {
        private PCData m_pc = new PCData();
        private frmMenuViwer m_menuviwer;

        /// <summary>
        /// 警報設定 (OKで更新される)
        /// </summary>
        public PCData PC
        {
            get { return m_pc; }
            set { m_pc = value; }
        }

        /// <summary>
        /// 呼び出し元のビューアー画面
        /// </summary>
        public frmMenuViwer MenuViwer
        {
            set { m_menuviwer = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSetting()
        {
            InitializeComponent();
        }

        private void frmSetting_Load(object sender, EventArgs e)
        {
            chkFlush.Checked = m_pc.IsWarningFlush;
            chkSound.Checked = m_pc.IsWarningSound;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            m_pc.IsWarningFlush = chkFlush.Checked;
            m_pc.IsWarningSound = chkSound.Checked;

            SettingData settingData = new SettingData();
            settingData.WriteAlarmSetting(m_pc);

            //フラッシング無しにした時は発生中のフラッシングを止める
            if (!m_pc.IsWarningFlush)
            {
                m_menuviwer.FlashingStop();
            }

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
