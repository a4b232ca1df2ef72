/*
 * Checks a user name and password against tblUser. On a match it sets the static _accessed flag
 * and closes itself, so the code that showed this form can read _accessed afterwards to learn
 * whether login succeeded.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmLogIn : XtraForm
    {
        /// <summary>
        /// Stays false until a matching row is found, and nothing in this form resets it.
        /// </summary>
        public static bool _accessed;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtUserName;
        private TextEdit txtPassword;
        private Button btnLogIn;

        public FrmLogIn()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.txtUserName = new TextEdit();
            this.txtPassword = new TextEdit();
            this.btnLogIn = new Button();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Tên đăng nhập";
            this.labelControl2.Location = new Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Mật khẩu";
            this.txtUserName.EditValue = "admin";
            this.txtUserName.Location = new Point(100, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(160, 20);
            this.txtUserName.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txtPassword.Location = new Point(100, 38);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(160, 20);
            this.txtPassword.ToolTip = "Mật khẩu ban đầu để trống";
            this.txtPassword.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.btnLogIn.Location = new Point(160, 66);
            this.btnLogIn.Name = "btnLogIn";
            this.btnLogIn.Size = new Size(100, 25);
            this.btnLogIn.Text = "Đăng nhập";
            this.btnLogIn.Click += new EventHandler(this.btnLogIn_Click);
            base.ClientSize = new Size(280, 100);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.txtUserName);
            base.Controls.Add(this.txtPassword);
            base.Controls.Add(this.btnLogIn);
            base.Name = "FrmLogIn";
            this.Text = "Đăng nhập";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Both text boxes share this handler, so Enter in either one submits the login.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnLogIn_Click(sender, e);
            }
        }

        private void btnLogIn_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is passed as typed, so spaces around a
            // password count; with no match the form stays open.
            if (cSystemLib.GetTable("SELECT user_id FROM tblUser WHERE user_name = ? AND password = ?", this.txtUserName.Text.Trim(), this.txtPassword.Text).Rows.Count == 0)
            {
                cSystemLib.NewMsgBox("Mật khẩu không hợp lệ", 1);
                return;
            }
            _accessed = true;
            base.Close();
        }
    }
}
