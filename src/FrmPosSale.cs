/*
 * Runs a retail sale. Scanned codes build an in-memory list of lines, and the total after a
 * percent discount is refreshed as lines change. Paying posts every line as a "00" transaction
 * under one shared number and lowers stock. The lines table is created in the Load handler, so the
 * key and pay handlers rely on Load having run first.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmPosSale : XtraForm
    {
        private DataTable lines;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl lblTotal;
        private TextEdit txtCode;
        private TextEdit txtDiscPc;
        private Button btnPay;
        private DataGridView grid;

        public FrmPosSale()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.lblTotal = new LabelControl();
            this.txtCode = new TextEdit();
            this.txtDiscPc = new TextEdit();
            this.btnPay = new Button();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "Mã hàng / mã vạch";
            this.labelControl2.Location = new Point(12, 335);
            this.labelControl2.Text = "Chiết khấu (%)";
            this.labelControl3.Location = new Point(200, 335);
            this.labelControl3.Text = "Tổng tiền";
            this.lblTotal.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.lblTotal.Location = new Point(270, 330);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "0";
            this.txtCode.Location = new Point(130, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(200, 20);
            this.txtCode.KeyDown += new KeyEventHandler(this.txtCode_KeyDown);
            this.txtDiscPc.Location = new Point(110, 332);
            this.txtDiscPc.Name = "txtDiscPc";
            this.txtDiscPc.Size = new Size(60, 20);
            this.txtDiscPc.TextChanged += new EventHandler(this.ShowTotal);
            this.btnPay.Location = new Point(480, 328);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new Size(110, 28);
            this.btnPay.Text = "Thanh toán";
            this.btnPay.Click += new EventHandler(this.btnPay_Click);
            this.grid.AllowUserToAddRows = false;
            this.grid.Location = new Point(12, 42);
            this.grid.Name = "grid";
            this.grid.Size = new Size(578, 275);
            this.grid.CellEndEdit += new DataGridViewCellEventHandler(this.ShowTotal);
            base.ClientSize = new Size(602, 368);
            base.Controls.AddRange(new Control[] { this.labelControl1, this.labelControl2, this.labelControl3, this.lblTotal, this.txtCode, this.txtDiscPc, this.btnPay, this.grid });
            base.Name = "FrmPosSale";
            this.Text = "Bán hàng";
            base.Load += new EventHandler(this.FrmPosSale_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmPosSale_Load(object sender, EventArgs e)
        {
            this.lines = new DataTable();
            this.lines.Columns.Add("goods_id");
            this.lines.Columns.Add("full_name");
            this.lines.Columns.Add("price", typeof(double));
            this.lines.Columns.Add("qty", typeof(double));
            // amount is an expression column, so it recomputes whenever price or qty changes and
            // SUM(amount) in ShowTotal needs no manual update.
            this.lines.Columns.Add("amount", typeof(double), "price * qty");
            this.grid.DataSource = this.lines;
            foreach (DataGridViewColumn column in this.grid.Columns)
            {
                // Only qty stays editable; ending an edit fires CellEndEdit, which reruns
                // ShowTotal.
                column.ReadOnly = column.Name != "qty";
            }
        }

        private void ShowTotal(object sender, EventArgs e)
        {
            // Example: lines of 120000 and 80000 sum to 200000, and with 10 in the discount box
            // the label shows 180000, formatted by n0 as a whole number with group separators.
            double total = cSystemLib.ObjCdbl(this.lines.Compute("SUM(amount)", ""));
            this.lblTotal.Text = (total - total * cSystemLib.ObjCdbl(this.txtDiscPc.Text) / 100).ToString("n0");
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            string code = this.txtCode.Text.Trim();
            DataTable goods = cSystemLib.GetTable("SELECT gs.goods_id, gs.full_name, pr.rtprice FROM tblGoods AS gs LEFT JOIN tblPrice AS pr ON gs.goods_id = pr.goods_id WHERE gs.status = 1 AND (gs.goods_id = ? OR gs.barcode = ?)", code, code);
            if (goods.Rows.Count == 0)
            {
                cSystemLib.NewMsgBox("Mã hàng không tồn tại", 1);
                return;
            }
            // Quotes in the id are doubled so the DataTable filter expression stays valid. A code
            // already on the list adds one to that line's quantity instead of adding a second row.
            DataRow[] found = this.lines.Select("goods_id = '" + goods.Rows[0]["goods_id"].ToString().Replace("'", "''") + "'");
            if (found.Length > 0)
            {
                found[0]["qty"] = (double)found[0]["qty"] + 1;
            }
            else
            {
                this.lines.Rows.Add(goods.Rows[0]["goods_id"], goods.Rows[0]["full_name"], cSystemLib.ObjCdbl(goods.Rows[0]["rtprice"]), 1.0);
            }
            this.txtCode.Text = "";
            this.ShowTotal(sender, e);
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (this.lines.Rows.Count == 0)
            {
                cSystemLib.NewMsgBox("Chưa có hàng hóa để thanh toán", 1);
                return;
            }
            string store = cSystemLib.SysVarValue("m_storeid");
            double discPc = cSystemLib.ObjCdbl(this.txtDiscPc.Text);
            string transNum = cStockLib.new_trans_num();
            foreach (DataRow line in this.lines.Rows)
            {
                string goods = line["goods_id"].ToString();
                double qty = (double)line["qty"];
                double amount = (double)line["amount"];
                // Example: amount 50000 at 10 percent gives a discount of 5000. With an average
                // import price of 30000 and qty 1, cost is 30000 and the surplus passed last is
                // 15000.
                double discount = amount * discPc / 100;
                double cost = cCorrect.averimppr(store, goods, "tblStockInfo") * qty;
                cStockLib.add_transaction(transNum, "00", goods, store, "", qty, amount, discount, discPc, amount - discount - cost);
                // Called with false and the cost, where the supplier import passes true and the
                // paid amount.
                cStockLib.update_stock_info(false, store, goods, cost, qty, DateTime.Today);
            }
            // Clearing the list and the discount box, then rerunning ShowTotal, resets the label
            // to 0 for the next sale.
            this.lines.Rows.Clear();
            this.txtDiscPc.Text = "";
            this.ShowTotal(sender, e);
        }
    }
}
