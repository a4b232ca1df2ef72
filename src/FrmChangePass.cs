/*
 * Replaces a password in three checks and one write. btnSave_Click first checks the old entry with
 * cSystemLib.isPassword, then requires the new entry and the repeated entry to match. Only then
 * does it write the new text to the tblUser row whose user_id is 1 and close the form. Enter also
 * triggers this handler, because btnSave is the AcceptButton.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmChangePass : XtraForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private TextEdit txtOldPass;
        private TextEdit txtNewPass;
        private TextEdit txtConfirm;
        private Button btnSave;

        public FrmChangePass()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.txtOldPass = new TextEdit();
            this.txtNewPass = new TextEdit();
            this.txtConfirm = new TextEdit();
            this.btnSave = new Button();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "Mật khẩu cũ";
            this.labelControl2.Location = new Point(12, 41);
            this.labelControl2.Text = "Mật khẩu mới";
            this.labelControl3.Location = new Point(12, 67);
            this.labelControl3.Text = "Nhập lại mật khẩu";
            this.txtOldPass.Location = new Point(120, 12);
            this.txtOldPass.Name = "txtOldPass";
            this.txtOldPass.Properties.PasswordChar = '*';
            this.txtOldPass.Size = new Size(150, 20);
            this.txtNewPass.Location = new Point(120, 38);
            this.txtNewPass.Name = "txtNewPass";
            this.txtNewPass.Properties.PasswordChar = '*';
            this.txtNewPass.Size = new Size(150, 20);
            this.txtConfirm.Location = new Point(120, 64);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.Properties.PasswordChar = '*';
            this.txtConfirm.Size = new Size(150, 20);
            this.btnSave.Location = new Point(170, 92);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 25);
            this.btnSave.Text = "Đổi mật khẩu";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            base.AcceptButton = this.btnSave;
            base.ClientSize = new Size(285, 127);
            base.Controls.AddRange(new Control[] { this.labelControl1, this.labelControl2, this.labelControl3, this.txtOldPass, this.txtNewPass, this.txtConfirm, this.btnSave });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmChangePass";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Đổi mật khẩu";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!cSystemLib.isPassword(this.txtOldPass.Text))
            {
                cSystemLib.NewMsgBox("Mật khẩu cũ không đúng", 1);
                return;
            }
            // This is an exact, case-sensitive comparison, so two empty boxes count as a match.
            if (this.txtNewPass.Text != this.txtConfirm.Text)
            {
                cSystemLib.NewMsgBox("Mật khẩu mới và mật khẩu nhập lại không khớp", 1);
                return;
            }
            cSystemLib.sQlExec("UPDATE tblUser SET password = ? WHERE user_id = 1", this.txtNewPass.Text);
            cSystemLib.NewMsgBox("Đã đổi mật khẩu", 1);
            base.Close();
        }
    }
}
