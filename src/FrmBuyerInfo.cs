/*
 * Shows a fixed dialog with three read-only boxes that the Load handler fills from
 * cSystemLib.SysVarValue, using the buyer name, address and phone keys. The single button is the
 * CancelButton, so it or Esc closes the dialog.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmBuyerInfo : XtraForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private TextEdit txtBuyerName;
        private TextEdit txtBuyerAddress;
        private TextEdit txtBuyerPhone;
        private Button btnClose;

        public FrmBuyerInfo()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.txtBuyerName = new TextEdit();
            this.txtBuyerAddress = new TextEdit();
            this.txtBuyerPhone = new TextEdit();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "Đơn vị sử dụng";
            this.labelControl2.Location = new Point(12, 41);
            this.labelControl2.Text = "Địa chỉ";
            this.labelControl3.Location = new Point(12, 67);
            this.labelControl3.Text = "Điện thoại";
            this.txtBuyerName.Location = new Point(110, 12);
            this.txtBuyerName.Name = "txtBuyerName";
            this.txtBuyerName.ReadOnly = true;
            this.txtBuyerName.Size = new Size(250, 20);
            this.txtBuyerAddress.Location = new Point(110, 38);
            this.txtBuyerAddress.Name = "txtBuyerAddress";
            this.txtBuyerAddress.ReadOnly = true;
            this.txtBuyerAddress.Size = new Size(250, 20);
            this.txtBuyerPhone.Location = new Point(110, 64);
            this.txtBuyerPhone.Name = "txtBuyerPhone";
            this.txtBuyerPhone.ReadOnly = true;
            this.txtBuyerPhone.Size = new Size(150, 20);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(285, 62);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Đóng";
            base.CancelButton = this.btnClose;
            base.ClientSize = new Size(375, 97);
            base.Controls.AddRange(new Control[] { this.labelControl1, this.labelControl2, this.labelControl3, this.txtBuyerName, this.txtBuyerAddress, this.txtBuyerPhone, this.btnClose });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmBuyerInfo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Thông tin bản quyền sử dụng";
            base.Load += new EventHandler(this.FrmBuyerInfo_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmBuyerInfo_Load(object sender, EventArgs e)
        {
            // Because the values are read at Load, each new instance shows what SysVarValue
            // returns when it opens.
            this.txtBuyerName.Text = cSystemLib.SysVarValue("m_buyername");
            this.txtBuyerAddress.Text = cSystemLib.SysVarValue("m_buyeraddress");
            this.txtBuyerPhone.Text = cSystemLib.SysVarValue("m_buyerphone");
        }
    }
}
