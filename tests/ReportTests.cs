/*
 * Checks the report windows opened from the ribbon against transaction and stock rows written
 * straight into the database. The constructor resets the database and seeds two goods groups,
 * three goods, two prices and two suppliers before it creates the main window that each test uses
 * and Dispose closes. Posted writes transaction rows a number of days back. Preview opens a ribbon
 * item, with or without a date-range scope. PreviewRows turns the grid of the newest preview
 * window into strings, so a whole report can be compared in one assertion.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using miriTia;
using Xunit;

namespace miriTia.Tests
{
    public class ReportTests : IDisposable
    {
        private readonly FrmRibbonMain main;

        public ReportTests()
        {
            Db.Reset();
            cSystemLib.sQlExec("INSERT INTO tblGoodsGrp (id, name) VALUES ('N1', 'Đồ uống'), ('N2', 'Bánh')");
            cSystemLib.sQlExec("INSERT INTO tblGoods (goods_id, full_name, grp_id) VALUES ('G1', 'Trà xanh', 'N2'), ('G2', 'Cà phê', 'N1'), ('G3', 'Nước', 'N1')");
            cSystemLib.sQlExec("INSERT INTO tblPrice (goods_id, rtprice) VALUES ('G1', 150000), ('G2', 1234567)");
            cSystemLib.sQlExec("INSERT INTO tblStore (id, name, type) VALUES ('NCC1', 'Công ty A', '05'), ('NCC2', 'Công ty B', '05')");
            main = Ui.Main();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Inserts one transaction row with no stock update. tran_date is today minus daysAgo, so 0
        /// means today, and each test uses this offset to put rows inside or outside the report
        /// range.
        /// </summary>
        private static void Posted(string trans, string code, string goods, string exp, string imp, double qty, double amount, double discount, double surplus, int daysAgo)
        {
            cSystemLib.sQlExec("INSERT INTO tblTransaction (trans_num, goods_id, trans_code, tran_date, tran_time, exp_id, imp_id, qty, amount, discount, surplus) VALUES (?, ?, ?, ?, '09:00:00', ?, ?, ?, ?, ?, ?)",
                trans, goods, code, DateTime.Today.AddDays(-daysAgo), exp, imp, qty, amount, discount, surplus);
        }

        /// <summary>
        /// With dates false the using statement gets null, which C# allows, and the ribbon item
        /// runs with no date scope. With dates true the range runs from today minus daysBack to
        /// today minus daysBackTo, so 3 and 1 give three days ago to yesterday.
        /// </summary>
        private string[] Preview(string item, bool dates, int daysBack = 3, int daysBackTo = 0)
        {
            using (dates ? Ui.Dates(DateTime.Today.AddDays(-daysBack), DateTime.Today.AddDays(-daysBackTo)) : null)
            {
                Ui.Ribbon(main, item);
            }
            return PreviewRows();
        }

        // The rows of the newest preview window, their cells joined by |.
        private string[] PreviewRows()
        {
            Form preview = main.MdiChildren.Last();
            // Fails at once if the ribbon item opened something other than a preview, instead of
            // reading the wrong grid.
            Assert.Equal("PreviewForm", preview.Name);
            return Ui.Find<DataGridView>(preview, "grid").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        [Fact]
        public void SaleDetailSumsSalesPerGoodsByGroupBetweenTheDates()
        {
            // The range runs from three days back to today. S1, S2 and S3 fall inside it, while S0
            // at ten days and the code 13 import T1 are left out. G1 sums to qty 3, 450,000 gross,
            // 30,000 discount and 420,000 net, and rows come in group order, N1 then N2.
            Posted("S1", "00", "G1", "01", "", 2, 300000, 30000, 0, 1);
            Posted("S2", "00", "G1", "01", "", 1, 150000, 0, 0, 0);
            Posted("S3", "00", "G2", "01", "", 1, 90000, 0, 0, 2);
            Posted("S0", "00", "G2", "01", "", 5, 450000, 0, 0, 10);
            Posted("T1", "13", "G2", "NCC1", "01", 5, 450000, 0, 0, 1);
            Assert.Equal(new[] { "N1|Đồ uống|G2|Cà phê|1|90,000|0|90,000", "N2|Bánh|G1|Trà xanh|3|450,000|30,000|420,000" }, Preview("salebygrp", true));
        }

        [Fact]
        public void StockHistoryShowsBeginInOutAndEndOfTheRange()
        {
            // The range runs from three days back to yesterday. T1, ten days back, makes the
            // opening 10 units worth 10,000. T2 adds 5 for 6,000, and S1 takes 2 at 3,000 less its
            // 1,000 surplus, a cost of 2,000. S2, dated today, is past the end. The closing figure
            // is 13 units worth 14,000, and only store 01 appears.
            Posted("T1", "13", "G1", "NCC1", "01", 10, 10000, 0, 0, 10);
            Posted("S1", "00", "G1", "01", "", 2, 3000, 0, 1000, 2);
            Posted("T2", "13", "G1", "NCC1", "01", 5, 6000, 0, 0, 1);
            Posted("S2", "00", "G1", "01", "", 1, 1500, 0, 500, 0);
            cSystemLib.sQlExec("INSERT INTO tblStockInfo (id, goods_id, imp_qty, imp_amt, exp_qty, exp_amt) VALUES ('01', 'G1', 15, 16000, 3, 3000), ('02', 'G1', 7, 700, 0, 0)");
            Assert.Equal(new[] { "01|G1|Trà xanh|10|5|2|13|10,000|6,000|2,000|14,000" }, Preview("stk_history", true, 3, 1));
        }

        [Fact]
        public void StockHistoryKeepsFractionsOnACommaDecimalMachine()
        {
            Posted("T1", "13", "G1", "NCC1", "01", 2, 1000.5, 0, 0, 1);
            cSystemLib.sQlExec("INSERT INTO tblStockInfo (id, goods_id, imp_qty, imp_amt) VALUES ('01', 'G1', 2, 1000.5)");
            // Runs the report under a culture whose decimal separator is a comma and then reads
            // its STK_GL table directly, so a fraction such as 1000.5 that was lost or misread
            // through string conversion would show up here.
            Ui.InCulture("vi-VN", () => Preview("stk_history", true));
            Assert.Equal(new object[] { 1000.5, 1000.5, 1000.5 }, Db.Rows("SELECT tend_amt, timp_amt, end_amt FROM STK_GL").Rows[0].ItemArray);
        }

        [Fact]
        public void StockOnHandListsGoodsPerStoreByGroup()
        {
            // Store 01 takes in 10 of G1 for 1,000,000 and gives out 2 for 200,000, which leaves 8
            // worth 800,000. G2 is split over two stores, and G3 has no stock row and is not
            // listed. This report runs with no date range.
            cStockLib.update_stock_info(true, "01", "G1", 1000000, 10, DateTime.Today);
            cStockLib.update_stock_info(false, "01", "G1", 200000, 2, DateTime.Today);
            cStockLib.update_stock_info(true, "02", "G2", 500, 5, DateTime.Today);
            cStockLib.update_stock_info(true, "01", "G2", 100, 1, DateTime.Today);
            Assert.Equal(new[] { "N1|Đồ uống|G2|Cà phê|01|1|100", "N1|Đồ uống|G2|Cà phê|02|5|500", "N2|Bánh|G1|Trà xanh|01|8|800,000" }, Preview("mercinstock", false));
        }

        [Fact]
        public void ImportsAreSummedPerSupplierAndGoods()
        {
            // T1 and T2 add up to 15 units for 1,600,000 under NCC2. T4 has code 15 and T0 is
            // twenty days back, so NCC1 keeps only T3.
            Posted("T1", "13", "G1", "NCC2", "01", 10, 1000000, 0, 0, 1);
            Posted("T2", "13", "G1", "NCC2", "01", 5, 600000, 0, 0, 0);
            Posted("T3", "13", "G2", "NCC1", "01", 3, 300, 0, 0, 2);
            Posted("T4", "15", "G2", "01", "NCC1", 1, 100, 0, 0, 0);
            Posted("T0", "13", "G2", "NCC1", "01", 7, 700, 0, 0, 20);
            Assert.Equal(new[] { "NCC1|Công ty A|G2|Cà phê|3|300", "NCC2|Công ty B|G1|Trà xanh|15|1,600,000" }, Preview("impbycs", true));
        }

        [Fact]
        public void LabelsPrintOneRowPerCopyWithTitleAndPriceOrAreRefusedWithoutCopies()
        {
            cSystemLib.sQlExec("UPDATE tblSysVar SET var_value = 'Shop Tia' WHERE var_id = 'm_labeltitle'");
            // Printing with no copies entered must be refused with a message box and must leave
            // the label form as the newest window.
            Ui.Ribbon(main, "iLables");
            FrmGoodsLabelPrn labels = Ui.Child<FrmGoodsLabelPrn>(main);
            using (Ui.Answer())
            {
                Ui.Click(labels, "btnPrint");
            }
            Assert.Equal(new[] { "MessageBoxForm" }, Ui.Shown);
            Assert.Same(labels, main.MdiChildren.Last());

            DataGridView grid = Ui.Find<DataGridView>(labels, "grid");
            // Copies of 3 and 2 expand into three G1 rows and two G2 rows, each carrying the label
            // title and the retail price in thousands format.
            Ui.Edit(grid.Rows[0].Cells["copies"], "3");
            Ui.Edit(grid.Rows[1].Cells["copies"], "2");
            Ui.Click(labels, "btnPrint");
            Assert.Equal("In mã vạch", main.MdiChildren.Last().Text);
            string[] rows = PreviewRows();
            Assert.Equal(new[] { "Shop Tia|G1|150,000|", "Shop Tia|G1|150,000|", "Shop Tia|G1|150,000|", "Shop Tia|G2|1,234,567|", "Shop Tia|G2|1,234,567|" }, rows);
        }
    }
}
