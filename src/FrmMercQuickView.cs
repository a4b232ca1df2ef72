/*
 * Searches active goods when Enter is pressed in the search box. Each match is shown with its
 * retail and last import prices and a stock figure summed over all of that goods id's rows in
 * tblStockInfo, across stores; the LEFT JOIN keeps goods that have no price row.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmMercQuickView : XtraForm
    {
        private LabelControl labelControl1;
        private TextEdit txtSearch;
        private DataGridView grid;

        public FrmMercQuickView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.txtSearch = new TextEdit();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "Tìm hàng hóa";
            this.txtSearch.Location = new Point(100, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(250, 20);
            this.txtSearch.ToolTip = "Mã hàng, mã vạch hoặc tên hàng, rồi nhấn Enter";
            this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Location = new Point(12, 42);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.Size = new Size(660, 320);
            base.ClientSize = new Size(684, 374);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.txtSearch);
            base.Controls.Add(this.grid);
            base.Name = "FrmMercQuickView";
            this.Text = "Tra cứu hàng hóa";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Wrapping the trimmed text in % makes LIKE match it anywhere, and the same value
            // fills all three placeholders. An empty box gives %%, which matches any non-null id,
            // barcode or name.
            string text = "%" + this.txtSearch.Text.Trim() + "%";
            this.grid.DataSource = cSystemLib.GetTable("SELECT gs.goods_id AS \"Mã hàng\", gs.barcode AS \"Mã vạch\", gs.full_name AS \"Tên hàng\", pr.rtprice AS \"Giá bán lẻ\", pr.lastimppr AS \"Giá nhập cuối\", " +
                "(SELECT SUM(stk.begin_qty + stk.imp_qty - stk.exp_qty) FROM tblStockInfo AS stk WHERE stk.goods_id = gs.goods_id) AS \"Tồn kho\" " +
                "FROM tblGoods AS gs LEFT JOIN tblPrice AS pr ON gs.goods_id = pr.goods_id WHERE gs.status = 1 AND (gs.goods_id LIKE ? OR gs.barcode LIKE ? OR gs.full_name LIKE ?) ORDER BY gs.goods_id", text, text, text);
        }
    }
}
