/*
 * Holds the application-wide data and the helpers that walk the ExTreeNode tree. The data covers
 * twelve groups with default colours and names, the working folder, two extraction timestamps, and
 * the receiver and transmitter arrays. AllReceiver numbers the top-level receiver nodes by
 * position. AllTerminal then copies those numbers into the transmitter data it collects, so
 * AllReceiver must run first for the numbers to be current. GetAllNodes flattens a subtree
 * depth-first, GetRootNode climbs from a node toward its ancestors, and RootNode combines them to
 * give one ancestor chain per node. Clone is shallow, so a copy shares every array and object with
 * the original.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;

namespace AnalysisMD
{
    /// <summary>
    /// すべてのデータを格納するクラス
    /// </summary>///
    public class GlobalData : IDisposable
    {
        public const string NODE_WIDTH = "0123456789012345678901234567";
        public const string FILEPASSWARD = "FILE_PASSWORD_PLACEHOLDER";
        public const string FILEDIRECTRY = @"C:\JALVALOR\MD8";
        /// <summary>
        /// Starts as FILEDIRECTRY, but the constructor always overwrites it with a path built from
        /// the SystemDrive environment variable.
        /// </summary>
        private string m_strFileDirectry = FILEDIRECTRY;
        private string m_errmsg = string.Empty;
        private DateTime m_dtFTPOpExtractTime = new DateTime();
        private DateTime m_dtFTPAlarmExtractTime = new DateTime();
        /// <summary>
        /// Fixed at twelve slots. The constructor fills every slot, and its colour table must have
        /// at least as many entries as this array or the loop throws.
        /// </summary>
        private GroupData[] m_group = new GroupData[12];
        private Hashtable m_groupID = new Hashtable();
        private PCData m_pc = new PCData();
        private UserData m_user = new UserData();
        private Security m_security = new Security();
        /// <summary>
        /// Both arrays start zero-length rather than null, so readers see an empty set until a
        /// caller assigns one.
        /// </summary>
        private ReceiverData[] m_receiver = new ReceiverData[0];
        private TransmitterData[] m_transmitter = new TransmitterData[0];
        private string m_SQLserverVersion = "SQL Server 2012 Express";

        public string FileDirectry
        {
            get { return m_strFileDirectry; }
            set { m_strFileDirectry = value; }
        }
        public string Errmsg
        {
            get { return m_errmsg; }
            set { m_errmsg = value; }
        }
        public DateTime DtFTPOpExtractTime
        {
            get { return m_dtFTPOpExtractTime; }
            set { m_dtFTPOpExtractTime = value; }
        }
        public DateTime DtFTPAlarmExtractTime
        {
            get { return m_dtFTPAlarmExtractTime; }
            set { m_dtFTPAlarmExtractTime = value; }
        }
		public GroupData[] Group
        {
            get { return m_group; }
            set { m_group = value; }
        }
        public Hashtable GroupID
        {
            get { return m_groupID; }
            set { m_groupID = value; }
        }
        public PCData PC
        {
            get { return m_pc; }
            set { m_pc = value; }
        }
        public UserData User
        {
            get { return m_user; }
            set { m_user = value; }
        }
        public Security Security
        {
            get { return m_security; }
            set { m_security = value; }
        }
        public ReceiverData[] Receiver
        {
            get { return m_receiver; }
            set { m_receiver = value; }
        }
        public TransmitterData[] Transmitter
        {
            get { return m_transmitter; }
            set { m_transmitter = value; }
        }
        public string SQLserverVersion
        {
            get { return m_SQLserverVersion; }
            set { m_SQLserverVersion = value; }
        }

		// -------------------------------------------------------
		//
		// コンストラクタ
		//
		// -------------------------------------------------------
        public GlobalData()
        {

            //-----------------------------
            //デフォルト色の登録
            //-----------------------------
            Color[] groupcolors = new Color[] { Color.FromArgb(255, 224, 192)
													, Color.FromArgb(192, 255, 255)
													, Color.FromArgb(192, 192, 255)
													, Color.FromArgb(255, 192, 192)
													, Color.FromArgb(255, 192, 255)
													, Color.FromArgb(255, 255, 192)
													, Color.FromArgb(192, 255, 192)
													, Color.FromArgb(255, 128, 128)
													, Color.FromArgb(255, 192, 128)
													, Color.FromArgb(192, 192, 0)
													, Color.FromArgb(128, 128, 255)
													, Color.FromArgb(128, 255, 255) };

            // Gives group i the i-th default colour and a 1-based name, so index 0 becomes "グループ1"
            // and index 11 becomes "グループ12".
            for (int i = 0; i < m_group.Length; i++)
            {
                m_group[i] = new GroupData();
                m_group[i].GroupColor = groupcolors[i];
                m_group[i].GroupName = "グループ" + (i + 1).ToString();
            }

            // If SystemDrive is undefined the variable is null and concatenation treats it as
            // empty, so the folder becomes a path rooted at the current drive.
            string strenv = Environment.GetEnvironmentVariable("SystemDrive");
            m_strFileDirectry = strenv + @"\CHINO\MD8";

            // Both extraction times start at the fixed value in this string, parsed with the
            // current culture by Convert.ToDateTime.
            m_dtFTPOpExtractTime = Convert.ToDateTime("2001/01/01 00:00:00");
            m_dtFTPAlarmExtractTime = Convert.ToDateTime("2001/01/01 00:00:00");
        }

		// ---------------------------------------------------
		//
		// クローンを返す関数
		//
		// ---------------------------------------------------
        public GlobalData Clone()
        {
            // Fields are copied one by one, so the copy shares m_group, m_pc, m_user and the other
            // reference fields with this instance. For example, changing
            // Clone().Group[0].GroupName also renames the original's first group.
            return (GlobalData)this.MemberwiseClone();
        }

		/// <summary>
		/// コントロールバックアップ/ログ抽出/レポート/ディレクトリの再生成
		/// </summary>
		public void CreateFolder(PCData pc)
		{
            // Works on the pc argument, not on this instance's PC. Directory.CreateDirectory also
            // creates missing parent folders and does nothing when the folder already exists, so
            // calling this again changes nothing.
            if (!File.Exists(pc.DEFAULT_SETTINGPATH))
            {
                Directory.CreateDirectory(pc.DEFAULT_SETTINGPATH);
            }

            if (!File.Exists(pc.DEFAULT_SAVEPATH))
            {
                Directory.CreateDirectory(pc.DEFAULT_SAVEPATH);
            }
		}

		/// <summary>
		/// Returns the given top-level nodes in order and, as a side effect, renumbers each node's
		/// Receiver by position from 1, so the third node gets ReceiverNo 3. Every node must be an
		/// ExTreeNode with a non-null Receiver; otherwise the as-cast or the property access yields
		/// null and the assignment throws.
		/// </summary>
		public ExTreeNode[] AllReceiver(TreeNodeCollection _receivercollection)
		{
			ExTreeNode[] receivernodes = new ExTreeNode[_receivercollection.Count];

			for (int i = 0; i < _receivercollection.Count; i++)
			{
				receivernodes[i] = _receivercollection[i] as ExTreeNode;
				receivernodes[i].Receiver.ReceiverNo = i + 1;
			}
			return receivernodes;
		}

		/// <summary>
		/// Walks up to receivercnt sibling receiver nodes, starting at nodreceiver and stopping
		/// early when NextNode is missing or is not an ExTreeNode. It collects the TransmitterData
		/// of every descendant of each receiver in depth-first order.
		/// </summary>
		public TransmitterData[] AllTerminal(ExTreeNode nodreceiver, int receivercnt)
		{
			int i, j;
			// Not reset per receiver, so terminal numbers run on across receivers: two
			// transmitters under the first receiver and three under the second get 1, 2, then 3,
			// 4, 5.
			int terminalno = 0;
			ArrayList totalterminalcollection = new ArrayList();
			ExTreeNode receiver = nodreceiver;
			for (i = 0; i < receivercnt && receiver != null; i++)
			{
				ArrayList terminalcollection = this.GetAllNodes(receiver.Nodes);
				for (j = 0; j < terminalcollection.Count; j++)
				{
					ExTreeNode nodtrans = terminalcollection[j] as ExTreeNode;
					terminalno++;
					// Takes the receiver number that AllReceiver assigned; if that has not run,
					// this copies whatever value the receiver held before.
					nodtrans.Transmitter.ReceiverNo = receiver.Receiver.ReceiverNo;
					nodtrans.Transmitter.TerminalNo = terminalno;
					// TreeNode.Level is the depth from the tree root, starting at 0 for a
					// top-level node.
					nodtrans.Transmitter.Level = nodtrans.Level;
					// Looks up the name by ID in the PC transmitter table. Only the first matching
					// row is used, and when none matches, Name keeps its previous value.
					DataRow[] rows = m_pc.TbTrn.Select("送信器ID = '" + nodtrans.Transmitter.ID.ToString() + "'");
					if (rows.Length > 0)
					{
						nodtrans.Transmitter.Name = rows[0]["送信器名称"].ToString();
					}	
					totalterminalcollection.Add(nodtrans.Transmitter);
				}
				receiver = receiver.NextNode as ExTreeNode;
			}

			// Copies the collected items into a typed array in the same order they were gathered.
			TransmitterData[] td = new TransmitterData[totalterminalcollection.Count];
			for (i = 0; i < totalterminalcollection.Count; i++)
			{
				td[i] = totalterminalcollection[i] as TransmitterData;
			}
			return td;
		}

        /// <summary>
        /// Returns the node followed by its ancestors, nearest first, stopping before the first
        /// ancestor whose SelectedImageIndex is 1, or at the top of the tree. For node T under R
        /// under S, where S has index 1, the result is [T, R].
        /// </summary>
        public ArrayList GetRootNode(ExTreeNode node)
        {
			ArrayList collection = new ArrayList();
			ExTreeNode parentnode = new ExTreeNode();
			collection.Add(node);
			parentnode = node.Parent as ExTreeNode;
			// The loop also ends when a parent is not an ExTreeNode, because the as-cast then
			// gives null.
			while(parentnode != null)
			{
				if (parentnode.SelectedImageIndex == 1)
				{
					break;
				}

				collection.Add(parentnode);

				parentnode = parentnode.Parent as ExTreeNode;
			}
			
			return collection;
        }

		/// <summary>
		/// Lists every node under the collection in pre-order, each parent before its children: for
		/// A with children B (which has child C) and D, the result is A, B, C, D. The foreach casts
		/// each node to ExTreeNode, so a plain TreeNode anywhere in the subtree throws
		/// InvalidCastException.
		/// </summary>
		public ArrayList GetAllNodes(TreeNodeCollection nodes)
		{
			ArrayList arraylist = new ArrayList();

			foreach(ExTreeNode n in nodes)
			{
				arraylist.Add(n);
				if (n.GetNodeCount(false) > 0)
				{
					arraylist.AddRange(GetAllNodes(n.Nodes));
				}
			}
			return arraylist;
		}

		// ------------------------------------------------
		// 端末用ノード取得
		// ------------------------------------------------
        public List<ExTreeNode[]> GetTerminalRootNode(ExTreeNode node)
        {
			ArrayList ar = new ArrayList();
			ArrayList table = new ArrayList();

			// Takes the chain from node upward, then RootNode returns one chain for each node on
			// it. For the chain [T, R] the result is [[T, R], [R]]: node's own chain first, then
			// its ancestors' shorter chains.
			table = GetRootNode(node);

			return RootNode(table);
        }

		// ------------------------------------------------
		// 送信器用ノード取得
		// ------------------------------------------------
		public List<ExTreeNode[]> GetPcRootNode(ExTreeNode node)
		{
			ArrayList ar = new ArrayList();
			ArrayList table = new ArrayList();

			// Uses every descendant of node but not node itself, and returns each descendant's
			// upward chain in pre-order.
			table = GetAllNodes(node.Nodes);

			return RootNode(table);
		}

		/// <summary>
		/// Maps each node in ar to its GetRootNode chain as an array, keeping the order of ar. An
		/// empty ar gives an empty list.
		/// </summary>
		private List<ExTreeNode[]> RootNode(ArrayList ar)
		{
			List<ExTreeNode[]> list = new List<ExTreeNode[]>();
			ArrayList parentnode = new ArrayList();
			for (int i = 0; i < ar.Count; i++)
			{
				ExTreeNode node = ar[i] as ExTreeNode;
				parentnode = GetRootNode(node);
				ExTreeNode[] ParentNodes = new ExTreeNode[parentnode.Count];
				for (int c = 0; c < parentnode.Count; c++)
				{
					ParentNodes[c] = parentnode[c] as ExTreeNode;
				}
				list.Add(ParentNodes);
			}
			return list;
		}


		// ------------------------------------------------
		//
		// Dispose メソッドの実装
		//
		// ------------------------------------------------
		public void Dispose()
		{
		}

    }
}
