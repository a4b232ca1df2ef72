/*
 * Builds a label print run. Load lists active goods with their retail price and an editable copies
 * column that starts at 0. Print turns that column into tblLabelPrn rows, one per copy, and then
 * opens a preview of a LabelsA4_109 report. Because tblLabelPrn is emptied first, each run holds
 * only the current selection.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmGoodsLabelPrn : XtraForm
    {
        private DataTable goods;
        private Button btnPrint;
        private DataGridView grid;

        public FrmGoodsLabelPrn()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnPrint = new Button();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.btnPrint.Location = new Point(12, 10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "In nhãn";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Location = new Point(12, 42);
            this.grid.Name = "grid";
            this.grid.Size = new Size(600, 320);
            base.ClientSize = new Size(624, 374);
            base.Controls.Add(this.btnPrint);
            base.Controls.Add(this.grid);
            base.Name = "FrmGoodsLabelPrn";
            this.Text = "In mã vạch";
            base.Load += new EventHandler(this.FrmGoodsLabelPrn_Load);
            base.ResumeLayout(false);
        }

        private void FrmGoodsLabelPrn_Load(object sender, EventArgs e)
        {
            this.goods = cSystemLib.GetTable("SELECT gs.goods_id, gs.full_name, gs.grp_id, gs.supp_id, pr.rtprice, 0 AS copies FROM tblGoods AS gs LEFT JOIN tblPrice AS pr ON gs.goods_id = pr.goods_id WHERE gs.status = 1 ORDER BY gs.goods_id");
            this.grid.DataSource = this.goods;
            foreach (DataGridViewColumn column in this.grid.Columns)
            {
                // Only copies stays editable; the other columns keep the values from the query.
                column.ReadOnly = column.Name != "copies";
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // EndEdit commits a value still being typed in a cell; without it, that last entry
            // would be missing from the sum and the loop.
            this.grid.EndEdit();
            if (cSystemLib.ObjCdbl(this.goods.Compute("SUM(copies)", "")) <= 0)
            {
                cSystemLib.NewMsgBox("Bạn cần nhập số nhãn cần in", 1);
                return;
            }
            cSystemLib.sQlExec("DELETE FROM tblLabelPrn");
            // pos numbers the labels across all goods. For example, copies of 2 and then 1 give
            // positions 1 and 2 to the first item and 3 to the second.
            int pos = 0;
            foreach (DataRow row in this.goods.Rows)
            {
                // The bound is re-read each pass, and a value of 0 or less adds no rows for that
                // item.
                for (int i = 0; i < cSystemLib.ObjCdbl(row["copies"]); i++)
                {
                    cSystemLib.sQlExec("INSERT INTO tblLabelPrn (Pos_id, goods_id, shortname, fullname, grp_id, supp_id, rtprice, remark, user_id, timeinput) VALUES (?, ?, ?, ?, ?, ?, ?, '', 1, ?)",
                        ++pos, row["goods_id"], row["full_name"], row["full_name"], row["grp_id"], row["supp_id"], row["rtprice"], DateTime.Now);
                }
            }
            ReportPrintTool tool = new ReportPrintTool(new LabelsA4_109());
            tool.PreviewForm.MdiParent = base.MdiParent;
            tool.PreviewForm.Text = "In mã vạch";
            tool.ShowPreview();
        }
    }
}
