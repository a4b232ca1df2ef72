/*
 * A small tool-window form asks for a password and reports the outcome through the static _confirm
 * flag, which callers read after it closes. Load clears the flag, Enter checks the text with
 * cSystemLib.isPassword and closes either way, and Escape closes with the flag false.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmPassConfirm : XtraForm
    {
        /// <summary>
        /// Static, so all instances share one value; a later Load resets it.
        /// </summary>
        public static bool _confirm;
        private IContainer components = null;
        private LabelControl labelControl1;
        private TextEdit txtPassword;

        public FrmPassConfirm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmPassConfirm_Load(object sender, EventArgs e)
        {
            // Clearing here stops a true left from an earlier showing from carrying over.
            _confirm = false;
            this.Text = "Nhập mật khẩu để thay đổi giá";
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.txtPassword = new TextEdit();
            this.txtPassword.Properties.BeginInit();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(44, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Mật khẩu";
            this.txtPassword.EditValue = "";
            this.txtPassword.Location = new Point(69, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(172, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.ToolTip = "Mật khẩu ban đầu để trống";
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(253, 45);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.txtPassword);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmPassConfirm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmPassConfirm";
            base.Load += new EventHandler(this.FrmPassConfirm_Load);
            this.txtPassword.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cSystemLib.isPassword(this.txtPassword.Text))
                {
                    _confirm = true;
                    base.Close();
                }
                else
                {
                    // A wrong entry still closes the form, so the user gets no retry within one
                    // showing.
                    cSystemLib.NewMsgBox("Mật khẩu không hợp lệ", 1);
                    _confirm = false;
                    base.Close();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                _confirm = false;
                base.Close();
            }
        }
    }
}
