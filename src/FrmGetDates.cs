/*
 * Asks for a date range and returns it through shared cSystemLib fields rather than through the
 * form. Load clears _isOK and defaults the range to the first of the current month through today.
 * OK validates the range, stores it and sets _isOK, and Cancel clears _isOK. Callers should read
 * m_frdate and m_todate only when _isOK is true after the dialog closes.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmGetDates : XtraForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnOK;
        private Button btnCancel;

        public FrmGetDates()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Từ ngày";
            this.labelControl2.Location = new Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Đến ngày";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpFrom.Location = new Point(80, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(120, 20);
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            this.dtpTo.Location = new Point(80, 38);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(120, 20);
            this.btnOK.Location = new Point(12, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.Text = "Đồng ý";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(110, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(215, 105);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.dtpFrom);
            base.Controls.Add(this.dtpTo);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FrmGetDates";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Chọn khoảng ngày";
            base.Load += new EventHandler(this.FrmGetDates_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmGetDates_Load(object sender, EventArgs e)
        {
            cSystemLib._isOK = false;
            this.dtpFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.dtpTo.Value = DateTime.Today;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The check compares dates only, so a range of a single day passes.
            if (this.dtpFrom.Value.Date > this.dtpTo.Value.Date)
            {
                cSystemLib.NewMsgBox("Từ ngày không được sau đến ngày", 1);
                return;
            }
            // The start is stored as yyyy-MM-dd text and the end as a DateTime at midnight.
            cSystemLib.m_frdate = this.dtpFrom.Value.ToString("yyyy-MM-dd");
            cSystemLib.m_todate = this.dtpTo.Value.Date;
            cSystemLib._isOK = true;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cSystemLib._isOK = false;
            base.Close();
        }
    }
}
