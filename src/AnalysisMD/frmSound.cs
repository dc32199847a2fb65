/*
 * Buzzer of the viewer (ブザー設定, opened by Shift+Alt+S): which sound an alarm plays, the
 * beep (with its frequency and length) or one of the system sounds, in the order of
 * frmMenuViwer.SoundPlay. OK puts the choice into Sound and saves it with SettingData.WriteSound;
 * the viewer then takes Sound over.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// ブザー設定画面
    /// </summary>
    public partial class frmSound : ctl.BaseForm
    {
        private Sound m_Sound = new Sound();

        /// <summary>
        /// ブザー設定 (OKで更新される)
        /// </summary>
        public Sound Sound
        {
            get { return m_Sound; }
            set { m_Sound = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSound()
        {
            InitializeComponent();
        }

        private void frmSound_Load(object sender, EventArgs e)
        {
            cmbSound.SelectedIndex = m_Sound.Index;
            nudFrequency.Value = m_Sound.Frequency;
            nudTime.Value = m_Sound.Time;
        }

        /// <summary>
        /// 周波数・長さはビープ音の時だけ入力可
        /// </summary>
        private void cmbSound_SelectedIndexChanged(object sender, EventArgs e)
        {
            nudFrequency.Enabled = cmbSound.SelectedIndex == 0;
            nudTime.Enabled = cmbSound.SelectedIndex == 0;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Sound sound = new Sound();
            sound.Index = cmbSound.SelectedIndex;
            sound.Frequency = (int)nudFrequency.Value;
            sound.Time = (int)nudTime.Value;

            SettingData settingData = new SettingData();
            settingData.WriteSound(sound);

            m_Sound = sound;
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
