/*
 * Designer part of frmUserAccount: the user list with 削除, the add group (uc.ucUser and the
 * authority list), the password group (uc.ucPassward) and 閉じる.
 */
namespace AnalysisMD
{
    partial class frmUserAccount
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gpList = new System.Windows.Forms.GroupBox();
            this.dgvUser = new System.Windows.Forms.DataGridView();
            this.colUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPassDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            this.gpAdd = new System.Windows.Forms.GroupBox();
            this.ucUser = new AnalysisMD.uc.ucUser();
            this.lblAuth = new System.Windows.Forms.Label();
            this.cmbAuth = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gpPass = new System.Windows.Forms.GroupBox();
            this.lblPassUser = new System.Windows.Forms.Label();
            this.ucPassward = new AnalysisMD.uc.ucPassward();
            this.btnPass = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gpList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).BeginInit();
            this.gpAdd.SuspendLayout();
            this.gpPass.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpList
            // 
            this.gpList.Controls.Add(this.dgvUser);
            this.gpList.Controls.Add(this.btnDelete);
            this.gpList.Location = new System.Drawing.Point(12, 12);
            this.gpList.Name = "gpList";
            this.gpList.Size = new System.Drawing.Size(470, 446);
            this.gpList.TabIndex = 0;
            this.gpList.TabStop = false;
            this.gpList.Text = "ユーザ一覧";
            // 
            // dgvUser
            // 
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.AllowUserToResizeRows = false;
            this.dgvUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUserID,
            this.colFullName,
            this.colAuth,
            this.colPassDate,
            this.colState});
            this.dgvUser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvUser.Location = new System.Drawing.Point(8, 20);
            this.dgvUser.MultiSelect = false;
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RowHeadersVisible = false;
            this.dgvUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUser.Size = new System.Drawing.Size(454, 380);
            this.dgvUser.TabIndex = 0;
            this.dgvUser.SelectionChanged += new System.EventHandler(this.dgvUser_SelectionChanged);
            // 
            // colUserID
            // 
            this.colUserID.HeaderText = "ユーザID";
            this.colUserID.Name = "colUserID";
            this.colUserID.ReadOnly = true;
            this.colUserID.Width = 100;
            // 
            // colFullName
            // 
            this.colFullName.HeaderText = "フルネーム";
            this.colFullName.Name = "colFullName";
            this.colFullName.ReadOnly = true;
            this.colFullName.Width = 100;
            // 
            // colAuth
            // 
            this.colAuth.HeaderText = "権限";
            this.colAuth.Name = "colAuth";
            this.colAuth.ReadOnly = true;
            this.colAuth.Width = 90;
            // 
            // colPassDate
            // 
            this.colPassDate.HeaderText = "パスワード作成日時";
            this.colPassDate.Name = "colPassDate";
            this.colPassDate.ReadOnly = true;
            this.colPassDate.Width = 110;
            // 
            // colState
            // 
            this.colState.HeaderText = "状態";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.Width = 50;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete.Location = new System.Drawing.Point(343, 406);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(119, 30);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gpAdd
            // 
            this.gpAdd.Controls.Add(this.ucUser);
            this.gpAdd.Controls.Add(this.lblAuth);
            this.gpAdd.Controls.Add(this.cmbAuth);
            this.gpAdd.Controls.Add(this.btnAdd);
            this.gpAdd.Location = new System.Drawing.Point(492, 12);
            this.gpAdd.Name = "gpAdd";
            this.gpAdd.Size = new System.Drawing.Size(460, 226);
            this.gpAdd.TabIndex = 1;
            this.gpAdd.TabStop = false;
            this.gpAdd.Text = "ユーザの追加";
            // 
            // ucUser
            // 
            this.ucUser.Location = new System.Drawing.Point(6, 20);
            this.ucUser.Name = "ucUser";
            this.ucUser.Size = new System.Drawing.Size(446, 163);
            this.ucUser.TabIndex = 0;
            // 
            // lblAuth
            // 
            this.lblAuth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAuth.Location = new System.Drawing.Point(15, 190);
            this.lblAuth.Name = "lblAuth";
            this.lblAuth.Size = new System.Drawing.Size(181, 20);
            this.lblAuth.TabIndex = 1;
            this.lblAuth.Text = "権限";
            this.lblAuth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAuth
            // 
            this.cmbAuth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuth.Location = new System.Drawing.Point(202, 190);
            this.cmbAuth.Name = "cmbAuth";
            this.cmbAuth.Size = new System.Drawing.Size(120, 21);
            this.cmbAuth.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAdd.Location = new System.Drawing.Point(333, 186);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(119, 30);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gpPass
            // 
            this.gpPass.Controls.Add(this.lblPassUser);
            this.gpPass.Controls.Add(this.ucPassward);
            this.gpPass.Controls.Add(this.btnPass);
            this.gpPass.Location = new System.Drawing.Point(492, 248);
            this.gpPass.Name = "gpPass";
            this.gpPass.Size = new System.Drawing.Size(460, 210);
            this.gpPass.TabIndex = 2;
            this.gpPass.TabStop = false;
            this.gpPass.Text = "パスワードの変更";
            // 
            // lblPassUser
            // 
            this.lblPassUser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassUser.Location = new System.Drawing.Point(15, 22);
            this.lblPassUser.Name = "lblPassUser";
            this.lblPassUser.Size = new System.Drawing.Size(430, 20);
            this.lblPassUser.TabIndex = 0;
            this.lblPassUser.Text = "ユーザID：";
            // 
            // ucPassward
            // 
            this.ucPassward.Location = new System.Drawing.Point(6, 44);
            this.ucPassward.Name = "ucPassward";
            this.ucPassward.Size = new System.Drawing.Size(433, 121);
            this.ucPassward.TabIndex = 1;
            // 
            // btnPass
            // 
            this.btnPass.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPass.Location = new System.Drawing.Point(333, 170);
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(119, 30);
            this.btnPass.TabIndex = 2;
            this.btnPass.Text = "変更";
            this.btnPass.UseVisualStyleBackColor = true;
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(833, 468);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmUserAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 510);
            this.Controls.Add(this.gpList);
            this.Controls.Add(this.gpAdd);
            this.Controls.Add(this.gpPass);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ユーザ管理";
            this.Load += new System.EventHandler(this.frmUserAccount_Load);
            this.gpList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).EndInit();
            this.gpAdd.ResumeLayout(false);
            this.gpPass.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gpList;
        private System.Windows.Forms.DataGridView dgvUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPassDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox gpAdd;
        private AnalysisMD.uc.ucUser ucUser;
        private System.Windows.Forms.Label lblAuth;
        private System.Windows.Forms.ComboBox cmbAuth;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox gpPass;
        private System.Windows.Forms.Label lblPassUser;
        private AnalysisMD.uc.ucPassward ucPassward;
        private System.Windows.Forms.Button btnPass;
        private System.Windows.Forms.Button btnClose;
    }
}
