/*
 * Exercises stock vouchers, namely supplier import, return to supplier, and balance in and out,
 * along with the correction routines that rebuild stock and cost from transactions. The
 * constructor seeds one goods item, its price and one supplier, then opens the main window.
 * Voucher fills in and saves a one-line voucher for G1, and Stock reads G1's store 01 totals.
 * Snapshot flattens every stock and transaction row so a test can show that a replay changed
 * nothing. Several tests post through the forms first and then run cCorrect to confirm that
 * posting and replay agree.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using miriTia;
using Xunit;

namespace miriTia.Tests
{
    public class StockTests : IDisposable
    {
        private readonly FrmRibbonMain main;

        public StockTests()
        {
            Db.Reset();
            cSystemLib.sQlExec("INSERT INTO tblGoods (goods_id, barcode, full_name) VALUES ('G1', '893001', 'Trà xanh')");
            cSystemLib.sQlExec("INSERT INTO tblPrice (goods_id, rtprice) VALUES ('G1', 150000)");
            cSystemLib.sQlExec("INSERT INTO tblStore (id, name, type) VALUES ('NCC1', 'Công ty A', '05')");
            main = Ui.Main();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Expects the ribbon item to open its voucher as the newest MDI child. Numbers are typed
        /// using ToString in the current culture, as a user would enter them.
        /// </summary>
        private Form Voucher(string item, double qty, double amount)
        {
            Ui.Ribbon(main, item);
            Form voucher = main.MdiChildren.Last();
            Ui.Type(voucher, "txtGoodsId", "G1");
            Ui.Type(voucher, "txtQty", qty.ToString());
            Ui.Type(voucher, "txtAmount", amount.ToString());
            Ui.Click(voucher, "btnAdd");
            Ui.Click(voucher, "btnSave");
            return voucher;
        }

        private static object[] Stock()
        {
            return Db.Rows("SELECT imp_qty, imp_amt, exp_qty, exp_amt FROM tblStockInfo WHERE id = '01' AND goods_id = 'G1'").Rows[0].ItemArray;
        }

        private static string Snapshot()
        {
            // Stock rows come first and transaction rows after them, with fields joined by commas
            // and rows by semicolons, so any changed value changes the string.
            return string.Join(";", Db.Rows("SELECT * FROM tblStockInfo").Rows.Cast<DataRow>().Concat(Db.Rows("SELECT * FROM tblTransaction").Rows.Cast<DataRow>())
                .Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void ImportFromSupplierAddsStockAndSetsLastImportPrice()
        {
            Voucher("iFrsupp", 10, 1000000);
            Assert.Equal(new object[] { 10.0, 1000000.0, 0.0, 0.0 }, Stock());
            // The last import price is amount over quantity, 1,000,000 / 10 = 100,000, and the
            // supplier is recorded on the goods.
            Assert.Equal(100000.0, Db.Value("SELECT lastimppr FROM tblPrice WHERE goods_id = 'G1'"));
            Assert.Equal("NCC1", Db.Rows("SELECT supp_id FROM tblGoods").Rows[0][0]);
            DataRow row = Db.Rows("SELECT * FROM tblTransaction").Rows[0];
            Assert.Equal(new object[] { "13", "NCC1", "01", DateTime.Today, 1L }, new[] { row["trans_code"], row["exp_id"], row["imp_id"], row["tran_date"], row["status"] });
        }

        [Fact]
        public void ReturnAndBalanceVouchersMoveStockAtAverageCostAndAgreeWithTheReplay()
        {
            Voucher("iFrsupp", 10, 1000000);
            // Returning 2 units takes them out at the 100,000 average, which is 200,000. The
            // 50,000 received above cost is booked as surplus on the code 15 row.
            Voucher("iiToSupp", 2, 250000);
            Assert.Equal(new object[] { 10.0, 1000000.0, 2.0, 200000.0 }, Stock());
            Assert.Equal(50000.0, Db.Value("SELECT surplus FROM tblTransaction WHERE trans_code = '15'"));

            // Balance vouchers are entered with an amount of 0 and priced at average cost, so 3 in
            // gives 300,000 and 1 out gives 100,000. Both post as code 50, and the empty side of
            // exp_id or imp_id shows the direction. Sorting imp_id descending puts the inbound row
            // first.
            Voucher("iBalImp", 3, 0);
            Voucher("iBalExp", 1, 0);
            Assert.Equal(new object[] { 13.0, 1300000.0, 3.0, 300000.0 }, Stock());
            Assert.Equal(new object[] { "", "01", 300000.0, "01", "", 100000.0 },
                Db.Rows("SELECT exp_id, imp_id, amount FROM tblTransaction WHERE trans_code = '50' ORDER BY imp_id DESC").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));

            string posted = Snapshot();
            cCorrect.correct_merc_averimppr("G1");
            Assert.Equal(posted, Snapshot());
        }

        [Fact]
        public void ImportWithoutGoodsOrSuppliersOpensTheirListsInstead()
        {
            // With every goods item and supplier inactive, opening an import voucher gives two
            // messages and opens the goods list and then the supplier list instead, in that order.
            cSystemLib.sQlExec("UPDATE tblGoods SET status = 0");
            cSystemLib.sQlExec("UPDATE tblStore SET status = 0 WHERE type = '05'");
            using (Ui.Answer())
            {
                Ui.Ribbon(main, "iFrsupp");
            }
            Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm" }, Ui.Shown);
            Assert.Equal(new[] { "FrmGoodsList", "FrmCusList" }, main.MdiChildren.Select(f => f.Name));
        }

        [Fact]
        public void VoucherIsRefusedForZeroQuantityOrNoLines()
        {
            Ui.Ribbon(main, "iBalImp");
            Form voucher = Ui.Child<FrmBalImport>(main);
            Ui.Type(voucher, "txtGoodsId", "G1");
            Ui.Type(voucher, "txtQty", "0");
            using (Ui.Answer())
            {
                // Adding a zero-quantity line and saving with no lines each raise a message box,
                // and nothing is posted.
                Ui.Click(voucher, "btnAdd");
                Ui.Click(voucher, "btnSave");
            }
            Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm" }, Ui.Shown);
            Assert.Equal(0.0, Db.Value("SELECT COUNT(*) FROM tblTransaction"));
        }

        [Fact]
        public void TransactionListShowsNonSaleRowsBetweenTheDates()
        {
            // T2 is a sale and so is left out. T3 is forty days back and T4 is tomorrow, both
            // outside the range of yesterday to today, which leaves only T1.
            cStockLib.add_transaction("T1", "13", "G1", "NCC1", "01", 5, 500, 0, 0, 0);
            cStockLib.add_transaction("T2", "00", "G1", "01", "", 1, 150, 0, 0, 50);
            cSystemLib.sQlExec("INSERT INTO tblTransaction (trans_num, goods_id, trans_code, tran_date, qty) VALUES ('T3', 'G1', '13', ?, 1), ('T4', 'G1', '13', ?, 1)",
                DateTime.Today.AddDays(-40), DateTime.Today.AddDays(1));
            using (Ui.Dates(DateTime.Today.AddDays(-1), DateTime.Today))
            {
                Ui.Ribbon(main, "iStrList");
            }
            DataGridView grid = Ui.Find<DataGridView>(Ui.Child<FrmStrList>(main), "grid");
            Assert.Equal(new[] { "T1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Số phiếu"].Value));
            Assert.Equal("Trà xanh", grid.Rows[0].Cells["Tên hàng"].Value);
        }

        [Fact]
        public void QuantityRebuildCountsReturnsUnderExpIdAsInflow()
        {
            cStockLib.add_transaction("T1", "13", "G1", "NCC1", "01", 10, 1000, 0, 0, 0);
            cStockLib.add_transaction("T2", "00", "G1", "01", "", 3, 450, 0, 0, 0);
            cStockLib.add_transaction("T3", "01", "G1", "01", "", 1, 150, 0, 0, 0);
            // The seeded begin_qty of 5 does not survive, because after the rebuild begin is 0.
            // Imports are T1's 10 plus the code 01 row's 1, even though that row names store 01 as
            // exp_id, and exports are the sale's 3.
            cSystemLib.sQlExec("INSERT INTO tblStockInfo (id, goods_id, begin_qty) VALUES ('01', 'G1', 5)");
            cCorrect.correct_merc_qty("G1");
            Assert.Equal(new object[] { 0.0, 11.0, 3.0 }, Db.Rows("SELECT begin_qty, imp_qty, exp_qty FROM tblStockInfo").Rows[0].ItemArray);
        }

        // On a machine whose decimal separator is a comma; a wholesale (11) keeps its card discount.
        [Fact]
        public void ReplayCostsInDateOrder()
        {
            // Rows are inserted out of date order. Replayed by date, T1 brings in 10 for 1,000 and
            // T2 brings in 10 for 2,005, so 20 units cost 3,005, an average of 150.25. T3 then
            // takes out 5 at 751.25. T4 costs 150.25, which leaves surplus of 300 − 10 − 150.25 =
            // 139.75, with the card discount of 50 unchanged. The last import price is 2,005 / 10
            // = 200.5, and exports total 6 units worth 901.5.
            cSystemLib.sQlExec("INSERT INTO tblTransaction (trans_num, goods_id, trans_code, tran_date, tran_time, exp_id, imp_id, qty, amount, discount, carddisc_amt) VALUES " +
                "('T1', 'G1', '13', '2026-03-01 00:00:00', '09:00:00', 'NCC1', '01', 10, 1000, 0, 0), ('T3', 'G1', '52', '2026-03-03 00:00:00', '09:00:00', '01', '', 5, 0, 0, 0), " +
                "('T2', 'G1', '13', '2026-03-02 00:00:00', '09:00:00', 'NCC1', '01', 10, 2005, 0, 0), ('T4', 'G1', '11', '2026-03-04 00:00:00', '09:00:00', '01', '', 1, 300, 10, 50)");
            Ui.InCulture("vi-VN", () => cCorrect.correct_merc_averimppr("G1"));
            Assert.Equal(751.25, Db.Value("SELECT amount FROM tblTransaction WHERE trans_num = 'T3'"));
            Assert.Equal(200.5, Db.Value("SELECT lastimppr FROM tblPrice"));
            Assert.Equal(new object[] { 300.0, 139.75, 50.0 }, Db.Rows("SELECT amount, surplus, carddisc_amt FROM tblTransaction WHERE trans_num = 'T4'").Rows[0].ItemArray);
            Assert.Equal(new object[] { 20.0, 3005.0, 6.0, 901.5 }, Stock());
        }

        [Fact]
        public void CorrectAllRepairsOnlyTheSpoiledStockRow()
        {
            cSystemLib.sQlExec("INSERT INTO tblGoods (goods_id, full_name) VALUES ('G2', 'Cà phê')");
            cSystemLib.sQlExec("INSERT INTO tblPrice (goods_id, rtprice) VALUES ('G2', 90000)");
            // G1 is posted through a voucher, and G2 through matching stock and transaction rows
            // written by hand. Both start consistent, so correct_all must change nothing.
            Voucher("iFrsupp", 10, 1000000);
            cStockLib.update_stock_info(true, "01", "G2", 500000, 5, DateTime.Today);
            cStockLib.add_transaction("T2", "13", "G2", "NCC1", "01", 5, 500000, 0, 0, 0);
            string consistent = Snapshot();
            cCorrect.correct_all();
            Assert.Equal(consistent, Snapshot());

            // Spoils only G2's stock totals. The end-of-day window's correct button must restore
            // exactly the consistent snapshot, including G1.
            cSystemLib.sQlExec("UPDATE tblStockInfo SET imp_qty = 99, imp_amt = 5 WHERE goods_id = 'G2'");
            Ui.Ribbon(main, "iEndDay");
            Ui.Click(Ui.Child<FrmStockInfo>(main), "btnCorrect");
            Assert.Equal(consistent, Snapshot());
        }
    }
}
