/*
 * Login panel: a user ID list, the selected user's full name and a password field. The host fills
 * cmbUserID and sets lblFullName itself. Every change of the selected user ID, including to no
 * selection, raises ChangedUserID.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
    public partial class ucLogin : UserControl
    {
        //ユーザIDの選択が変更された時
        public delegate void UserIDSelectedIndexChanged(object sender, EventArgs e);

        public event UserIDSelectedIndexChanged ChangedUserID;

        public ucLogin()
        {
            InitializeComponent();
        }

        private void cmbUserID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChangedUserID != null)
            {
                ChangedUserID(this, e);
            }
        }
    }
}
