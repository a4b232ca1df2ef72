/*
 * Drives the point-of-sale window from start to finish: it scans goods by id or barcode, applies a
 * percentage discount, takes payment, and checks what was posted to transactions and stock. The
 * constructor seeds two goods with barcodes and retail prices and opens the main window. Scan
 * types a code and presses Return, as a scanner would. The last test reads posted sale rows back
 * through the invoice list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using miriTia;
using Xunit;

namespace miriTia.Tests
{
    public class SaleTests : IDisposable
    {
        private readonly FrmRibbonMain main;

        public SaleTests()
        {
            Db.Reset();
            cSystemLib.sQlExec("INSERT INTO tblGoods (goods_id, barcode, full_name) VALUES ('G1', '893001', 'Trà xanh'), ('G2', '893002', 'Cà phê')");
            cSystemLib.sQlExec("INSERT INTO tblPrice (goods_id, rtprice) VALUES ('G1', 150000), ('G2', 90000)");
            main = Ui.Main();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        private static void Scan(Form till, string code)
        {
            Ui.Type(till, "txtCode", code);
            Ui.Key(till, "txtCode", Keys.Return);
        }

        [Fact]
        public void SalePostsDiscountCostAndSurplusAndTakesStockOut()
        {
            foreach (var stock in new[] { new { Goods = "G1", Qty = 10.0, Amount = 1000000.0 }, new { Goods = "G2", Qty = 5.0, Amount = 250000.0 } })
            {
                // Both the transaction and the stock row are written so that the later cost replay
                // sees the same opening stock. G1 costs 100,000 a unit and G2 costs 50,000.
                cStockLib.add_transaction("T0", "13", stock.Goods, "NCC1", "01", stock.Qty, stock.Amount, 0, 0, 0);
                cStockLib.update_stock_info(true, "01", stock.Goods, stock.Amount, stock.Qty, DateTime.Today);
            }
            Ui.Ribbon(main, "iSale");
            FrmPosSale till = Ui.Child<FrmPosSale>(main);
            Scan(till, "G1");
            // Scanning G1 by id and then by barcode ends as a single line of 2 units, as the
            // posted qty 2.0 shows.
            Scan(till, "893001");
            Scan(till, "893002");
            Ui.Type(till, "txtDiscPc", "10");
            // 2 × 150,000 + 90,000 = 390,000, and 10% off gives 351,000, formatted with the
            // current culture's n0 pattern like the label.
            Assert.Equal(351000.ToString("n0"), Ui.Find<Control>(till, "lblTotal").Text);
            Ui.Click(till, "btnPay");

            // Surplus is amount less discount less average cost. For G1 that is 300,000 − 30,000 −
            // 200,000 = 70,000, and for G2 it is 90,000 − 9,000 − 50,000 = 31,000.
            Assert.Equal(new object[] { "G1", "01", 2.0, 300000.0, 30000.0, 10.0, 70000.0, "G2", "01", 1.0, 90000.0, 9000.0, 10.0, 31000.0 },
                Db.Rows("SELECT goods_id, exp_id, qty, amount, discount, disc_pc, surplus FROM tblTransaction WHERE trans_code = '00' ORDER BY goods_id").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            Assert.Equal(new object[] { 2.0, 200000.0, 1.0, 50000.0 },
                Db.Rows("SELECT exp_qty, exp_amt FROM tblStockInfo ORDER BY goods_id").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            Assert.Equal(0, Ui.Find<DataGridView>(till, "grid").Rows.Count);

            // Replaying average cost for both goods must give back the same surplus the till
            // posted.
            string posted = string.Join(",", Db.Rows("SELECT surplus FROM tblTransaction").Rows.Cast<DataRow>().Select(r => r[0]));
            cCorrect.correct_merc_averimppr("G1");
            cCorrect.correct_merc_averimppr("G2");
            Assert.Equal(posted, string.Join(",", Db.Rows("SELECT surplus FROM tblTransaction").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void UnknownCodeAndEmptySaleAreRefused()
        {
            Ui.Ribbon(main, "iSale");
            FrmPosSale till = Ui.Child<FrmPosSale>(main);
            using (Ui.Answer())
            {
                // An unknown code and paying for an empty sale each raise one message box, and
                // nothing is added to the grid or posted.
                Scan(till, "KHONGCO");
                Ui.Click(till, "btnPay");
            }
            Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm" }, Ui.Shown);
            Assert.Equal(0, Ui.Find<DataGridView>(till, "grid").Rows.Count);
            Assert.Equal(0.0, Db.Value("SELECT COUNT(*) FROM tblTransaction"));
        }

        [Fact]
        public void InvoiceListShowsSaleLinesBetweenTheDatesWithNetAmount()
        {
            cStockLib.add_transaction("S1", "00", "G1", "01", "", 2, 300000, 30000, 10, 70000);
            cStockLib.add_transaction("T1", "13", "G1", "NCC1", "01", 5, 500, 0, 0, 0);
            // S0 is dated yesterday, outside the today-only range, and T1 is an import rather than
            // a sale. Only S1 shows, with 300,000 less its 30,000 discount giving 270,000
            // collected.
            cSystemLib.sQlExec("INSERT INTO tblTransaction (trans_num, goods_id, trans_code, tran_date, qty) VALUES ('S0', 'G1', '00', ?, 1)", DateTime.Today.AddDays(-1));
            using (Ui.Dates(DateTime.Today, DateTime.Today))
            {
                Ui.Ribbon(main, "iSaleList");
            }
            DataGridViewRow row = Ui.Find<DataGridView>(Ui.Child<FrmPtrList>(main), "grid").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(new object[] { "S1", "Trà xanh", 270000.0 }, new[] { row.Cells["Số phiếu"].Value, row.Cells["Tên hàng"].Value, row.Cells["Tiền thu"].Value });
        }
    }
}
