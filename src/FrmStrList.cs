/*
 * Shows posted transactions dated from cSystemLib.m_frdate to m_todate, joined to goods names,
 * with the received amount derived as amount minus discount. A subclass chooses which rows appear
 * by passing an SQL condition string to the protected constructor.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // Posted stock rows (all but sales) between the chosen dates; FrmPtrList lists the sale lines.
    public class FrmStrList : XtraForm
    {
        private readonly string sCondition;
        private DataGridView grid;

        public FrmStrList() : this("t.trans_code <> '00'", "FrmStrList", "Danh sách giao dịch")
        {
        }

        protected FrmStrList(string condition, string name, string caption)
        {
            this.sCondition = condition;
            this.InitializeComponent();
            base.Name = name;
            // The caption is built once here, so it keeps the dates that were in effect when the
            // form was created.
            this.Text = caption + " từ " + cSystemLib.m_frdate + " đến " + cSystemLib.m_todate.ToString("yyyy-MM-dd");
        }

        private void InitializeComponent()
        {
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.grid.AllowUserToAddRows = false;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            base.ClientSize = new Size(760, 380);
            base.Controls.Add(this.grid);
            base.Load += new EventHandler(this.FrmStrList_Load);
            base.ResumeLayout(false);
        }

        private void FrmStrList_Load(object sender, EventArgs e)
        {
            // sCondition is joined into the SQL text, while the two dates go in as parameters.
            // Rows sort by date, then by time.
            this.grid.DataSource = cSystemLib.GetTable("SELECT t.trans_num AS \"Số phiếu\", t.trans_code AS \"Loại\", t.tran_date AS \"Ngày\", t.goods_id AS \"Mã hàng\", gs.full_name AS \"Tên hàng\", " +
                "t.exp_id AS \"Xuất\", t.imp_id AS \"Nhập\", t.qty AS \"Số lượng\", t.amount AS \"Thành tiền\", t.discount AS \"Chiết khấu\", t.amount - t.discount AS \"Tiền thu\", t.surplus AS \"Chênh lệch\" " +
                "FROM tblTransaction AS t LEFT JOIN tblGoods AS gs ON t.goods_id = gs.goods_id WHERE t.status = 1 AND " + this.sCondition +
                " AND t.tran_date >= ? AND t.tran_date <= ? ORDER BY t.tran_date, t.tran_time", cSystemLib.m_frdate, cSystemLib.m_todate);
        }
    }

    public class FrmPtrList : FrmStrList
    {
        public FrmPtrList() : base("t.trans_code = '00'", "FrmPtrList", "Hóa đơn bán lẻ")
        {
        }
    }
}
