/*
 * Edits goods records together with their retail prices. Load fills the unit and group lists, and
 * LoadGoods then binds the active goods, joined with tblPrice, to a read-only grid. Clicking a row
 * copies its cells into the editors. Save inserts or updates tblGoods and then tblPrice, and
 * Delete sets the goods status to 0; both finish by calling LoadGoods. A missing price row is
 * written directly, but changing an existing price also needs FrmPassConfirm to set its _confirm
 * flag.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmGoodsList : XtraForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TextEdit txtGoodsId;
        private TextEdit txtBarcode;
        private TextEdit txtName;
        private TextEdit txtPrice;
        private ComboBox cboUnit;
        private ComboBox cboGroup;
        private Button btnSave;
        private Button btnDelete;
        private DataGridView grid;

        public FrmGoodsList()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.txtGoodsId = new TextEdit();
            this.txtBarcode = new TextEdit();
            this.txtName = new TextEdit();
            this.txtPrice = new TextEdit();
            this.cboUnit = new ComboBox();
            this.cboGroup = new ComboBox();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "Mã hàng";
            this.labelControl2.Location = new Point(12, 41);
            this.labelControl2.Text = "Mã vạch";
            this.labelControl3.Location = new Point(12, 67);
            this.labelControl3.Text = "Tên hàng";
            this.labelControl4.Location = new Point(300, 15);
            this.labelControl4.Text = "Đơn vị tính";
            this.labelControl5.Location = new Point(300, 41);
            this.labelControl5.Text = "Nhóm hàng";
            this.labelControl6.Location = new Point(300, 67);
            this.labelControl6.Text = "Giá bán lẻ";
            this.txtGoodsId.Location = new Point(80, 12);
            this.txtGoodsId.Name = "txtGoodsId";
            this.txtGoodsId.Size = new Size(120, 20);
            this.txtBarcode.Location = new Point(80, 38);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new Size(120, 20);
            this.txtName.Location = new Point(80, 64);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 20);
            this.cboUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUnit.Location = new Point(370, 12);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new Size(120, 21);
            this.cboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGroup.Location = new Point(370, 38);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new Size(120, 21);
            this.txtPrice.Location = new Point(370, 64);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(120, 20);
            this.btnSave.Location = new Point(510, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new Point(510, 36);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Xóa";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Location = new Point(12, 95);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.Size = new Size(600, 280);
            this.grid.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
            base.ClientSize = new Size(624, 387);
            base.Controls.AddRange(new Control[] { this.labelControl1, this.labelControl2, this.labelControl3, this.labelControl4, this.labelControl5, this.labelControl6,
                this.txtGoodsId, this.txtBarcode, this.txtName, this.cboUnit, this.cboGroup, this.txtPrice, this.btnSave, this.btnDelete, this.grid });
            base.Name = "FrmGoodsList";
            this.Text = "Hàng hóa";
            base.Load += new EventHandler(this.FrmGoodsList_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmGoodsList_Load(object sender, EventArgs e)
        {
            // Both combos bind to id/name tables, so SelectedValue is the id that is stored in
            // unit_id and grp_id.
            this.cboUnit.DisplayMember = this.cboGroup.DisplayMember = "name";
            this.cboUnit.ValueMember = this.cboGroup.ValueMember = "id";
            this.cboUnit.DataSource = cSystemLib.GetTable("SELECT id, name FROM tblUnit WHERE status = 1 ORDER BY id");
            this.cboGroup.DataSource = cSystemLib.GetTable("SELECT id, name FROM tblGoodsGrp WHERE status = 1 ORDER BY id");
            this.LoadGoods();
        }

        private void LoadGoods()
        {
            // The LEFT JOIN keeps goods that have no price row; their rtprice cell is DBNull and
            // displays empty.
            this.grid.DataSource = cSystemLib.GetTable("SELECT gs.goods_id, gs.barcode, gs.full_name, gs.unit_id, gs.grp_id, pr.rtprice FROM tblGoods AS gs LEFT JOIN tblPrice AS pr ON gs.goods_id = pr.goods_id WHERE gs.status = 1 ORDER BY gs.goods_id");
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow row = this.grid.Rows[e.RowIndex];
            this.txtGoodsId.Text = row.Cells["goods_id"].Value.ToString();
            this.txtBarcode.Text = row.Cells["barcode"].Value.ToString();
            this.txtName.Text = row.Cells["full_name"].Value.ToString();
            // Setting SelectedValue selects the list item whose id equals the cell value.
            this.cboUnit.SelectedValue = row.Cells["unit_id"].Value;
            this.cboGroup.SelectedValue = row.Cells["grp_id"].Value;
            this.txtPrice.Text = row.Cells["rtprice"].Value.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string id = this.txtGoodsId.Text.Trim();
            if (id == "" || this.txtName.Text.Trim() == "")
            {
                cSystemLib.NewMsgBox("Bạn cần nhập mã hàng và tên hàng", 1);
                return;
            }
            // The converted price is used both for the insert of a new price row and for the
            // comparison with the stored price.
            double price = cSystemLib.ObjCdbl(this.txtPrice.Text);
            DataTable old = cSystemLib.GetTable("SELECT rtprice FROM tblPrice WHERE goods_id = ?", id);
            // Saving an id that was deleted takes the update branch, which sets status back to 1
            // and brings the item back into the grid.
            if (!cSystemLib.isExists("tblGoods", "goods_id", id))
            {
                cSystemLib.sQlExec("INSERT INTO tblGoods (goods_id, barcode, full_name, unit_id, grp_id) VALUES (?, ?, ?, ?, ?)",
                    id, this.txtBarcode.Text.Trim(), this.txtName.Text.Trim(), this.cboUnit.SelectedValue, this.cboGroup.SelectedValue);
            }
            else
            {
                cSystemLib.sQlExec("UPDATE tblGoods SET barcode = ?, full_name = ?, unit_id = ?, grp_id = ?, status = 1 WHERE goods_id = ?",
                    this.txtBarcode.Text.Trim(), this.txtName.Text.Trim(), this.cboUnit.SelectedValue, this.cboGroup.SelectedValue, id);
            }
            // When there is no price row yet, the typed price is inserted without confirmation.
            // Equal prices skip both branches, so saving again with the same price writes nothing
            // to tblPrice.
            if (old.Rows.Count == 0)
            {
                cSystemLib.sQlExec("INSERT INTO tblPrice (goods_id, rtprice) VALUES (?, ?)", id, price);
            }
            else if (cSystemLib.ObjCdbl(old.Rows[0][0]) != price)
            {
                // A changed retail price is kept only after the price password.
                new FrmPassConfirm().ShowDialog();
                // _confirm is a static flag that is read after the modal dialog closes. When it is
                // false, the stored price stays as it was, while the goods fields above have
                // already been saved.
                if (FrmPassConfirm._confirm)
                {
                    cSystemLib.sQlExec("UPDATE tblPrice SET rtprice = ? WHERE goods_id = ?", price, id);
                }
            }
            this.LoadGoods();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            cSystemLib.sQlExec("UPDATE tblGoods SET status = 0 WHERE goods_id = ?", this.txtGoodsId.Text.Trim());
            this.LoadGoods();
        }
    }
}
