/*
 * Builds a multi-line stock voucher in memory and, on save, posts each line under one new
 * transaction number. sCode decides how each line is recorded and whether stock goes up or down.
 * The subclasses fix the code, the direction, whether a partner and amount are asked for, and the
 * form name and caption. Lines are created by the Load handler, which must run before Add or Save.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    // The stock voucher shared by FrmFromSupp (13), FrmToSupp (15), FrmBalImport and FrmBalExport (50).
    public class FrmStockVoucher : XtraForm
    {
        private readonly string sCode;
        private readonly bool isImp;
        private readonly bool hasPartner;
        private DataTable lines;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private ComboBox cboStore;
        private ComboBox cboPartner;
        private TextEdit txtGoodsId;
        private TextEdit txtQty;
        private TextEdit txtAmount;
        private Button btnAdd;
        private Button btnSave;
        private DataGridView grid;

        protected FrmStockVoucher(string code, bool imp, bool partner, string name, string caption)
        {
            // The flags are stored before InitializeComponent and are read later by Load and Save,
            // so they stay fixed for the life of the form.
            this.sCode = code;
            this.isImp = imp;
            this.hasPartner = partner;
            this.InitializeComponent();
            // Name and caption are set here because InitializeComponent does not set them.
            base.Name = name;
            this.Text = caption;
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.cboStore = new ComboBox();
            this.cboPartner = new ComboBox();
            this.txtGoodsId = new TextEdit();
            this.txtQty = new TextEdit();
            this.txtAmount = new TextEdit();
            this.btnAdd = new Button();
            this.btnSave = new Button();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "Kho";
            this.labelControl2.Location = new Point(250, 15);
            this.labelControl2.Text = "Nhà cung cấp";
            this.labelControl3.Location = new Point(12, 47);
            this.labelControl3.Text = "Mã hàng";
            this.labelControl4.Location = new Point(200, 47);
            this.labelControl4.Text = "Số lượng";
            this.labelControl5.Location = new Point(330, 47);
            this.labelControl5.Text = "Thành tiền";
            this.cboStore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStore.Location = new Point(70, 12);
            this.cboStore.Name = "cboStore";
            this.cboStore.Size = new Size(160, 21);
            this.cboPartner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPartner.Location = new Point(340, 12);
            this.cboPartner.Name = "cboPartner";
            this.cboPartner.Size = new Size(200, 21);
            this.txtGoodsId.Location = new Point(70, 44);
            this.txtGoodsId.Name = "txtGoodsId";
            this.txtGoodsId.Size = new Size(120, 20);
            this.txtQty.Location = new Point(260, 44);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(60, 20);
            this.txtAmount.Location = new Point(400, 44);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(100, 20);
            this.btnAdd.Location = new Point(510, 42);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Thêm";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnSave.Location = new Point(590, 42);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Location = new Point(12, 75);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.Size = new Size(655, 280);
            base.ClientSize = new Size(679, 367);
            base.Controls.AddRange(new Control[] { this.labelControl1, this.labelControl2, this.labelControl3, this.labelControl4, this.labelControl5,
                this.cboStore, this.cboPartner, this.txtGoodsId, this.txtQty, this.txtAmount, this.btnAdd, this.btnSave, this.grid });
            base.Load += new EventHandler(this.FrmStockVoucher_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmStockVoucher_Load(object sender, EventArgs e)
        {
            // Without a partner, the partner picker and amount box are hidden, and Save records
            // balance lines at average cost.
            this.labelControl2.Visible = this.cboPartner.Visible = this.labelControl5.Visible = this.txtAmount.Visible = this.hasPartner;
            this.cboStore.DisplayMember = this.cboPartner.DisplayMember = "name";
            this.cboStore.ValueMember = this.cboPartner.ValueMember = "id";
            this.cboStore.DataSource = cSystemLib.GetTable("SELECT id, name FROM tblStore WHERE type IN ('01','02') AND status = 1 ORDER BY id");
            this.cboPartner.DataSource = cSystemLib.GetTable("SELECT id, name FROM tblStore WHERE type IN ('05','06') AND status = 1 ORDER BY id");
            // The always-false WHERE returns no rows. It still yields an empty table with the
            // goods columns plus numeric qty and amount, ready to receive lines.
            this.lines = cSystemLib.GetTable("SELECT goods_id, full_name, 0.0 AS qty, 0.0 AS amount FROM tblGoods WHERE 0 = 1");
            this.grid.DataSource = this.lines;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataTable goods = cSystemLib.GetTable("SELECT goods_id, full_name FROM tblGoods WHERE goods_id = ? AND status = 1", this.txtGoodsId.Text.Trim());
            double qty = cSystemLib.ObjCdbl(this.txtQty.Text);
            if (goods.Rows.Count == 0)
            {
                cSystemLib.NewMsgBox("Mã hàng không tồn tại", 1);
                return;
            }
            // Requiring qty above 0 here also keeps the division amount / qty on save from hitting
            // zero.
            if (qty <= 0)
            {
                cSystemLib.NewMsgBox("Số lượng phải lớn hơn 0", 1);
                return;
            }
            this.lines.Rows.Add(goods.Rows[0]["goods_id"], goods.Rows[0]["full_name"], qty, cSystemLib.ObjCdbl(this.txtAmount.Text));
            this.txtGoodsId.Text = this.txtQty.Text = this.txtAmount.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty selection converts to "", which the check below rejects.
            string store = Convert.ToString(this.cboStore.SelectedValue);
            string partner = this.hasPartner ? Convert.ToString(this.cboPartner.SelectedValue) : "";
            if (store == "" || (this.hasPartner && partner == ""))
            {
                cSystemLib.NewMsgBox("Bạn cần chọn kho và nhà cung cấp", 1);
                return;
            }
            if (this.lines.Rows.Count == 0)
            {
                cSystemLib.NewMsgBox("Phiếu chưa có hàng hóa", 1);
                return;
            }
            string transNum = cStockLib.new_trans_num();
            foreach (DataRow line in this.lines.Rows)
            {
                string goods = line["goods_id"].ToString();
                double qty = cSystemLib.ObjCdbl(line["qty"]);
                double amount = cSystemLib.ObjCdbl(line["amount"]);
                // cost is worked out for every line from the average import price, though the "13"
                // branch records the entered amount instead.
                double cost = cCorrect.averimppr(store, goods, "tblStockInfo") * qty;
                if (this.sCode == "13")
                {
                    cStockLib.add_transaction(transNum, "13", goods, partner, store, qty, amount, 0, 0, 0);
                    // Example: 10 units bought for 120000 raise stock by 10 and value by 120000.
                    // They also set lastimppr to 12000, clear lastdisc and make this partner the
                    // goods' supplier.
                    cStockLib.update_stock_info(true, store, goods, amount, qty, DateTime.Today);
                    cSystemLib.sQlExec("UPDATE tblPrice SET lastimppr = ?, lastdisc = 0 WHERE goods_id = ?", amount / qty, goods);
                    cSystemLib.sQlExec("UPDATE tblGoods SET supp_id = ? WHERE goods_id = ?", partner, goods);
                }
                else if (this.sCode == "15")
                {
                    // The return leaves stock at average cost, and the surplus is the entered
                    // amount minus that cost, e.g. 100000 − 90000 = 10000.
                    cStockLib.add_transaction(transNum, "15", goods, store, partner, qty, amount, 0, 0, amount - cost);
                    cStockLib.update_stock_info(false, store, goods, cost, qty, DateTime.Today);
                }
                else
                {
                    // The store goes in the fourth slot for an export and the fifth for an import,
                    // matching where the sale and return calls put it, and the cost is passed as
                    // the amount.
                    cStockLib.add_transaction(transNum, "50", goods, this.isImp ? "" : store, this.isImp ? store : "", qty, cost, 0, 0, 0);
                    cStockLib.update_stock_info(this.isImp, store, goods, cost, qty, DateTime.Today);
                }
            }
            // Lines are cleared only after every line is posted; the chosen store and partner stay
            // selected.
            this.lines.Rows.Clear();
        }
    }

    public class FrmFromSupp : FrmStockVoucher
    {
        public FrmFromSupp() : base("13", true, true, "FrmFromSupp", "Nhập hàng từ nhà cung cấp")
        {
        }
    }

    public class FrmToSupp : FrmStockVoucher
    {
        public FrmToSupp() : base("15", false, true, "FrmToSupp", "Xuất trả hàng cho nhà cung cấp")
        {
        }
    }

    /// <summary>
    /// Both balance forms share code 50 and differ only in isImp, which picks the store's slot and
    /// the direction of the stock update.
    /// </summary>
    public class FrmBalImport : FrmStockVoucher
    {
        public FrmBalImport() : base("50", true, false, "FrmBalImport", "Cân đối nhập kho")
        {
        }
    }

    public class FrmBalExport : FrmStockVoucher
    {
        public FrmBalExport() : base("50", false, false, "FrmBalExport", "Cân đối xuất kho")
        {
        }
    }
}
