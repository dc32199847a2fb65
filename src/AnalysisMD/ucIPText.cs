/*
 * IPv4 address field made of four NumTextBox octet boxes between dots. IPAddress reads the boxes
 * joined by dots, or an empty string when all four are empty; setting it splits the text at the
 * dots into the boxes, and an empty string clears them. IsSpace tells whether any box is empty.
 * MinOctetN and MaxOctetN are the range box N keeps when it is left, and SpacePermit lets a box be
 * left empty instead of taking its minimum.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class ucIPText : UserControl
    {
        public ucIPText()
        {
            InitializeComponent();
        }

        private NumTextBox[] Octets
        {
            get { return new NumTextBox[] { txtIP1, txtIP2, txtIP3, txtIP4 }; }
        }

        /// <summary>
        /// IPアドレス("a.b.c.d")。全オクテットが空の時は空文字
        /// </summary>
        [Category("オリジナル"), Description("IPアドレス"), DefaultValue("")]
        public string IPAddress
        {
            get
            {
                if (txtIP1.Text == string.Empty && txtIP2.Text == string.Empty
                    && txtIP3.Text == string.Empty && txtIP4.Text == string.Empty)
                {
                    return string.Empty;
                }
                return txtIP1.Text + "." + txtIP2.Text + "." + txtIP3.Text + "." + txtIP4.Text;
            }
            set
            {
                // "192.168.1.254" gives 192, 168, 1 and 254; missing parts leave their boxes empty.
                string[] parts = string.IsNullOrEmpty(value) ? new string[0] : value.Split('.');
                NumTextBox[] octets = Octets;
                for (int i = 0; i < octets.Length; i++)
                {
                    octets[i].Text = i < parts.Length ? parts[i] : string.Empty;
                }
            }
        }

        /// <summary>
        /// 第1オクテット
        /// </summary>
        [Browsable(false)]
        public string IP1
        {
            get { return txtIP1.Text; }
        }

        /// <summary>
        /// 空のオクテットがあるか
        /// </summary>
        [Browsable(false)]
        public bool IsSpace
        {
            get
            {
                return txtIP1.Text == string.Empty || txtIP2.Text == string.Empty
                    || txtIP3.Text == string.Empty || txtIP4.Text == string.Empty;
            }
        }

        /// <summary>
        /// 空白許可
        /// </summary>
        [Category("オリジナル"), Description("空白許可"), DefaultValue(false)]
        public bool SpacePermit
        {
            get { return txtIP1.IsSpace; }
            set
            {
                foreach (NumTextBox octet in Octets)
                {
                    octet.IsSpace = value;
                }
            }
        }

        [Category("オリジナル"), Description("第1オクテットの最大値"), DefaultValue(255)]
        public int MaxOctet1
        {
            get { return (int)txtIP1.pMaxNum; }
            set { txtIP1.pMaxNum = value; }
        }

        [Category("オリジナル"), Description("第2オクテットの最大値"), DefaultValue(255)]
        public int MaxOctet2
        {
            get { return (int)txtIP2.pMaxNum; }
            set { txtIP2.pMaxNum = value; }
        }

        [Category("オリジナル"), Description("第3オクテットの最大値"), DefaultValue(255)]
        public int MaxOctet3
        {
            get { return (int)txtIP3.pMaxNum; }
            set { txtIP3.pMaxNum = value; }
        }

        [Category("オリジナル"), Description("第4オクテットの最大値"), DefaultValue(255)]
        public int MaxOctet4
        {
            get { return (int)txtIP4.pMaxNum; }
            set { txtIP4.pMaxNum = value; }
        }

        [Category("オリジナル"), Description("第1オクテットの最小値"), DefaultValue(0)]
        public int MinOctet1
        {
            get { return (int)txtIP1.pMinNum; }
            set { txtIP1.pMinNum = value; }
        }

        [Category("オリジナル"), Description("第2オクテットの最小値"), DefaultValue(0)]
        public int MinOctet2
        {
            get { return (int)txtIP2.pMinNum; }
            set { txtIP2.pMinNum = value; }
        }

        [Category("オリジナル"), Description("第3オクテットの最小値"), DefaultValue(0)]
        public int MinOctet3
        {
            get { return (int)txtIP3.pMinNum; }
            set { txtIP3.pMinNum = value; }
        }

        [Category("オリジナル"), Description("第4オクテットの最小値"), DefaultValue(0)]
        public int MinOctet4
        {
            get { return (int)txtIP4.pMinNum; }
            set { txtIP4.pMinNum = value; }
        }
    }
}
