/*
 * Steps through a fixed list of six instruction texts, showing one at a time in a label, with Back
 * and Next buttons. The step index starts at 0 on Load, and ShowStep, run after each change,
 * disables the buttons at either end.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmWizard : XtraForm
    {
        /// <summary>
        /// Entries can be added or removed without other changes, since ShowStep bounds Next by
        /// steps.Length.
        /// </summary>
        private static readonly string[] steps = new string[]
        {
            "Bước 1: Đăng ký đơn vị tính và nhóm hàng (trang Hàng hóa, nhóm Đăng ký danh mục).",
            "Bước 2: Đăng ký hàng hóa với mã vạch, đơn vị tính, nhóm hàng và giá bán lẻ.",
            "Bước 3: Đăng ký nhà cung cấp.",
            "Bước 4: Nhập hàng từ nhà cung cấp (Nhập xuất hàng > Nhập hàng từ nhà cung cấp).",
            "Bước 5: Bán hàng: nhập mã hàng hoặc mã vạch rồi nhấn Enter, sau đó Thanh toán.",
            "Bước 6: Xem báo cáo (Báo cáo), hóa đơn và hàng tồn."
        };
        private int step;
        private LabelControl lblStep;
        private Button btnBack;
        private Button btnNext;
        private Button btnClose;

        public FrmWizard()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblStep = new LabelControl();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.lblStep.AutoSize = false;
            this.lblStep.Location = new Point(12, 12);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new Size(400, 60);
            this.btnBack.Location = new Point(170, 80);
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "Trở lại";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.Location = new Point(255, 80);
            this.btnNext.Name = "btnNext";
            this.btnNext.Text = "Tiếp";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnClose.Location = new Point(340, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.CancelButton = this.btnClose;
            base.ClientSize = new Size(424, 115);
            base.Controls.AddRange(new Control[] { this.lblStep, this.btnBack, this.btnNext, this.btnClose });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmWizard";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Hướng dẫn sử dụng nhanh";
            base.Load += new EventHandler(this.FrmWizard_Load);
            base.ResumeLayout(false);
        }

        private void ShowStep()
        {
            this.lblStep.Text = steps[this.step];
            this.btnBack.Enabled = this.step > 0;
            // With six entries, Next turns off at index 5 and Back at 0, which keeps the index
            // inside the array as long as only these buttons move it.
            this.btnNext.Enabled = this.step < steps.Length - 1;
        }

        private void FrmWizard_Load(object sender, EventArgs e)
        {
            this.step = 0;
            this.ShowStep();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.step--;
            this.ShowStep();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.step++;
            this.ShowStep();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
