/*
 * Base window for the forms the recorder (frmMenu) and the viewer open. It holds what they hand
 * over before showing a form: the shared data (p_data), the main window (p_MenuForm), the
 * receiver connection (p_ComMdTCPIP) and the database thread (p_DBThread). Forms that are given no
 * database thread use their own. m_msg shows message boxes. Each form sets its owner in Load.
 */
namespace AnalysisMD.ctl
{
    public class ChildForm : BaseForm
    {
        // 共通データ
        protected GlobalData m_data = null;

        // メッセージ表示
        protected Message m_msg = new Message();

        // DB登録スレッド
        protected ThreadDB m_dbthread = new ThreadDB();

        // メニュー画面
        private frmMenu m_menuform = null;

        // 受信器通信
        private ComMDTCPIP m_commdtcpip = null;

        public GlobalData p_data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }

        /// <summary>
        /// 画面で変更した共通データを返します
        /// </summary>
        public GlobalData GetData()
        {
            return m_data;
        }

        public frmMenu p_MenuForm
        {
            get
            {
                return m_menuform;
            }
            set
            {
                m_menuform = value;
            }
        }

        public ComMDTCPIP p_ComMdTCPIP
        {
            get
            {
                return m_commdtcpip;
            }
            set
            {
                m_commdtcpip = value;
            }
        }

        public ThreadDB p_DBThread
        {
            get
            {
                return m_dbthread;
            }
            set
            {
                m_dbthread = value;
            }
        }
    }
}
