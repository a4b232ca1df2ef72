/*
 * Lists each store and goods row of tblStockInfo with ending quantity and value, each derived as
 * begin plus imports minus exports (e.g. 10 + 5 − 3 = 12). It also lets the user run
 * cCorrect.correct_all and then requery.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmStockInfo : XtraForm
    {
        private Button btnCorrect;
        private DataGridView grid;

        public FrmStockInfo()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnCorrect = new Button();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.btnCorrect.AutoSize = true;
            this.btnCorrect.Location = new Point(12, 10);
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.Text = "Kiểm tra và cập nhật tồn kho";
            this.btnCorrect.Click += new EventHandler(this.btnCorrect_Click);
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Location = new Point(12, 42);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.Size = new Size(736, 326);
            base.ClientSize = new Size(760, 380);
            base.Controls.Add(this.btnCorrect);
            base.Controls.Add(this.grid);
            base.Name = "FrmStockInfo";
            this.Text = "Hàng tồn";
            base.Load += new EventHandler(this.FrmStockInfo_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmStockInfo_Load(object sender, EventArgs e)
        {
            this.grid.DataSource = cSystemLib.GetTable("SELECT stk.id AS \"Kho\", stk.goods_id AS \"Mã hàng\", gs.full_name AS \"Tên hàng\", stk.begin_qty AS \"Tồn đầu\", stk.imp_qty AS \"Nhập\", stk.exp_qty AS \"Xuất\", " +
                "stk.begin_qty + stk.imp_qty - stk.exp_qty AS \"Tồn cuối\", stk.begin_amt AS \"Tiền đầu\", stk.imp_amt AS \"Tiền nhập\", stk.exp_amt AS \"Tiền xuất\", " +
                "stk.begin_amt + stk.imp_amt - stk.exp_amt AS \"Tiền tồn\" FROM tblStockInfo AS stk LEFT JOIN tblGoods AS gs ON stk.goods_id = gs.goods_id ORDER BY stk.id, stk.goods_id");
        }

        private void btnCorrect_Click(object sender, EventArgs e)
        {
            cCorrect.correct_all();
            // Reusing the Load handler rebinds the grid so the recalculated figures show at once.
            this.FrmStockInfo_Load(sender, e);
        }
    }
}
