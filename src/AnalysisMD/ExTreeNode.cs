/*
 * Tree node that carries a PC, a receiver and a transmitter data object alongside the usual
 * TreeNode state. Each field starts with a fresh instance. Clone hands the copy the results of
 * each data object's own Clone method.
 */
using System.Windows.Forms;

namespace AnalysisMD
{
    public class ExTreeNode : TreeNode
    {
        #region private variable

        private PCData m_pc = new PCData();
        private ReceiverData m_receiver = new ReceiverData();
        private TransmitterData m_Transmitter = new TransmitterData();

        #endregion        

        #region public property

        public PCData PC
        {
            set { m_pc = value; }
            get { return m_pc; }
        }

        public ReceiverData Receiver
        {
            set { m_receiver = value; }
            get { return m_receiver; }
        }

        public TransmitterData Transmitter
        {
            set { m_Transmitter = value; }
            get { return m_Transmitter; }
        }


        #endregion

        // インスタンス変数
        private Status m_flag = new Status();
        /// コンストラクタ
        public ExTreeNode()
            : base()
        {
            m_pc = new PCData();
            m_receiver = new ReceiverData();
            m_Transmitter = new TransmitterData();

        }

        /// 要素のディープコピー
        public override object Clone()
        {
            // インスタンス変数のコピー
            ExTreeNode clone = (ExTreeNode)base.Clone();
            // 保持データのコピー
            clone.PC = this.m_pc.Clone();
            // Together with the PC line above, this replaces the data objects on the node returned
            // by base.Clone. The copy's properties then point at whatever those Clone methods
            // return, not at the original node's objects.
            clone.Receiver = this.m_receiver.Clone();
            clone.Transmitter = this.m_Transmitter.Clone();


            return clone;
        }
    }
}
