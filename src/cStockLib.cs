using System;
using System.Data;

namespace miriTia
{
    public static class cStockLib
    {
        // Adds a movement to the stock row of store id and the goods, making the row when it is missing.
        public static void update_stock_info(bool isImp, string id, string goods_id, double amount, double qty, object date)
        {
            if (cSystemLib.GetTable("SELECT 1 FROM tblStockInfo WHERE id = ? AND goods_id = ?", id, goods_id).Rows.Count == 0)
            {
                cSystemLib.sQlExec("INSERT INTO tblStockInfo (id, goods_id) VALUES (?, ?)", id, goods_id);
            }
            string side = isImp ? "imp" : "exp";
            cSystemLib.sQlExec("UPDATE tblStockInfo SET " + side + "_qty = " + side + "_qty + ?, " + side + "_amt = " + side + "_amt + ?, tran_date = ? WHERE id = ? AND goods_id = ?",
                qty, amount, date, id, goods_id);
        }

        // The stores that stock is kept for (types 01 and 02), comma-separated.
        public static string stock_id()
        {
            DataTable tbl = cSystemLib.GetTable("SELECT id FROM tblStore WHERE type IN ('01','02') ORDER BY id");
            string[] ids = new string[tbl.Rows.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = tbl.Rows[i][0].ToString().Trim();
            }
            return string.Join(",", ids);
        }

        // One posted voucher line, dated today.
        public static void add_transaction(string trans_num, string trans_code, string goods_id, string exp_id, string imp_id, double qty, double amount, double discount, double disc_pc, double surplus)
        {
            cSystemLib.sQlExec("INSERT INTO tblTransaction (trans_num, goods_id, trans_code, tran_date, tran_time, exp_id, imp_id, qty, amount, discount, disc_pc, surplus, status) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)",
                trans_num, goods_id, trans_code, DateTime.Today, DateTime.Now.ToString("HH:mm:ss"), exp_id, imp_id, qty, amount, discount, disc_pc, surplus);
        }

        // A new voucher number for the posting forms.
        public static string new_trans_num()
        {
            return DateTime.Now.ToString("yyMMddHHmmssfff");
        }
    }
}
