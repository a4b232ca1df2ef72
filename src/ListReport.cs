/*
 * Builds printable lists from fixed SQL queries. Each subclass passes its query, and whether it
 * takes a date range, to the base constructor, which creates the Detail band and subscribes to
 * BeforePrint. Nothing is queried at construction. When printing starts, the handler runs the
 * query through cSystemLib.GetTable and makes the result the report's DataSource. It then adds one
 * label per result column, named by the column's alias, so the aliases in each query become both
 * the control names and the values shown.
 */
namespace miriTia
{
    using DevExpress.XtraReports.UI;
    using System.Data;
    using System.Drawing.Printing;

    // The reports of the Báo cáo menu: each query column is a bound label of the Detail band.
    public class ListReport : XtraReport
    {
        /// <summary>
        /// With byDates set, the text must hold exactly two ? placeholders; they are bound in order
        /// to the start and end of the date range.
        /// </summary>
        private readonly string sSql;
        private readonly bool byDates;
        private DetailBand Detail;

        /// <summary>
        /// Protected, so only the report subclasses below can build one.
        /// </summary>
        protected ListReport(string sql, bool dates)
        {
            this.sSql = sql;
            this.byDates = dates;
            this.Detail = new DetailBand();
            this.Detail.Name = "Detail";
            base.Bands.Add(this.Detail);
            // Loading at print time means the query uses whatever date range the static fields
            // hold just before printing, not the range at construction.
            base.BeforePrint += new PrintEventHandler(this.ListReport_BeforePrint);
        }

        private void ListReport_BeforePrint(object sender, PrintEventArgs e)
        {
            // Dated reports get m_frdate, a string, as the first parameter and m_todate, a
            // DateTime, as the second.
            DataTable tbl = this.byDates ? cSystemLib.GetTable(this.sSql, cSystemLib.m_frdate, cSystemLib.m_todate) : cSystemLib.GetTable(this.sSql);
            base.DataSource = tbl;
            foreach (DataColumn column in tbl.Columns)
            {
                XRLabel label = new XRLabel();
                label.Name = column.ColumnName;
                // Double columns get the format "{0:#,0.##}", so 1234567.5 shows as 1,234,567.5
                // and 12 shows as 12 under an invariant-style culture; columns of any other type
                // are bound with an empty format.
                label.DataBindings.Add("Text", base.DataSource, column.ColumnName, column.DataType == typeof(double) ? "{0:#,0.##}" : "");
                this.Detail.Controls.Add(label);
            }
        }
    }

    /// <summary>
    /// Sales lines with status 1 and trans_code '00' inside the range, summed per group and goods.
    /// Tiền thu is amount minus discount, so 300000 less 15000 gives 285000. The LEFT JOIN keeps
    /// goods that have no group, while the INNER JOIN drops lines whose goods row is gone.
    /// </summary>
    public class saledetail_grp : ListReport
    {
        public saledetail_grp() : base("SELECT gs.grp_id AS \"Nhóm\", grp.name AS \"Tên nhóm\", t.goods_id AS \"Mã hàng\", gs.full_name AS \"Tên hàng\", SUM(t.qty) AS \"Số lượng\", " +
            "SUM(t.amount) AS \"Thành tiền\", SUM(t.discount) AS \"Chiết khấu\", SUM(t.amount - t.discount) AS \"Tiền thu\" FROM tblTransaction AS t " +
            "INNER JOIN tblGoods AS gs ON t.goods_id = gs.goods_id LEFT JOIN tblGoodsGrp AS grp ON gs.grp_id = grp.id " +
            "WHERE t.status = 1 AND t.trans_code = '00' AND t.tran_date >= ? AND t.tran_date <= ? GROUP BY gs.grp_id, grp.name, t.goods_id, gs.full_name ORDER BY gs.grp_id, t.goods_id", true)
        {
        }
    }

    /// <summary>
    /// Takes no dates and reads only the STK_GL rows of user_id 1. Nhập adds five incoming quantity
    /// columns and Xuất six outgoing ones.
    /// </summary>
    public class stk_history : ListReport
    {
        public stk_history() : base("SELECT id AS \"Kho\", goods_id AS \"Mã hàng\", full_name AS \"Tên hàng\", beg_qty AS \"Tồn đầu\", " +
            "frsupp_qty + frdealer_qty + frstk_qty + frwstk_qty + rb_qty AS \"Nhập\", tosupp_qty + todealer_qty + tostk_qty + towstk_qty + toowner_qty + rt_qty AS \"Xuất\", end_qty AS \"Tồn cuối\", " +
            "beg_amt AS \"Tiền đầu\", frsupp_amt + frdealer_amt + frstk_amt + frwstk_amt + rb_amt AS \"Tiền nhập\", tosupp_amt + todealer_amt + tostk_amt + towstk_amt + toowner_amt + rt_amt AS \"Tiền xuất\", " +
            "end_amt AS \"Tiền cuối\" FROM STK_GL WHERE user_id = 1 ORDER BY grp_id, goods_id, id", false)
        {
        }
    }

    /// <summary>
    /// Stock on hand per goods and store is begin plus imported minus exported, so 5 + 10 − 3 gives
    /// 12; the amount column follows the same pattern.
    /// </summary>
    public class mercinstock_grp : ListReport
    {
        public mercinstock_grp() : base("SELECT gs.grp_id AS \"Nhóm\", grp.name AS \"Tên nhóm\", stk.goods_id AS \"Mã hàng\", gs.full_name AS \"Tên hàng\", stk.id AS \"Kho\", " +
            "stk.begin_qty + stk.imp_qty - stk.exp_qty AS \"Tồn kho\", stk.begin_amt + stk.imp_amt - stk.exp_amt AS \"Tiền tồn\" FROM tblStockInfo AS stk " +
            "INNER JOIN tblGoods AS gs ON stk.goods_id = gs.goods_id LEFT JOIN tblGoodsGrp AS grp ON gs.grp_id = grp.id ORDER BY gs.grp_id, stk.goods_id, stk.id", false)
        {
        }
    }

    /// <summary>
    /// Lines with trans_code '13' in the range, summed per exp_id and goods. Both LEFT JOINs keep
    /// lines whose store or goods row is missing, with null names.
    /// </summary>
    public class impbycs : ListReport
    {
        public impbycs() : base("SELECT t.exp_id AS \"Mã NCC\", st.name AS \"Nhà cung cấp\", t.goods_id AS \"Mã hàng\", gs.full_name AS \"Tên hàng\", SUM(t.qty) AS \"Số lượng\", SUM(t.amount) AS \"Thành tiền\" " +
            "FROM tblTransaction AS t LEFT JOIN tblStore AS st ON t.exp_id = st.id LEFT JOIN tblGoods AS gs ON t.goods_id = gs.goods_id " +
            "WHERE t.status = 1 AND t.trans_code = '13' AND t.tran_date >= ? AND t.tran_date <= ? GROUP BY t.exp_id, st.name, t.goods_id, gs.full_name ORDER BY t.exp_id, t.goods_id", true)
        {
        }
    }
}
