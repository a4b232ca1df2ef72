/*
 * Covers the login gate on the main window, the website link, the date-range dialog, and two stock
 * calculations. Each test starts from a reset database. The window tests build and dispose their
 * own main window, and the last two call the stock functions directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using miriTia;
using Xunit;

namespace miriTia.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Db.Reset();
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndEnablesRibbonOnRightOne()
        {
            using (FrmRibbonMain main = new FrmRibbonMain())
            {
                main.Show();
                Control ribbon = Ui.Find<Control>(main, "ribbon");
                FrmLogIn login = Ui.Child<FrmLogIn>(main);
                // The condition is never true, so Wait just runs to its timeout and lets pending
                // UI work finish before the test checks that the ribbon is still disabled during
                // login.
                Ui.Wait(() => false, 20);
                Assert.False(ribbon.Enabled);

                Ui.Type(login, "txtPassword", "sai");
                using (Ui.Answer())
                {
                    // A wrong password shows one message box, and the login window stays open with
                    // the ribbon still disabled.
                    Ui.Key(login, "txtPassword", Keys.Return);
                }
                Assert.Equal(new[] { "MessageBoxForm" }, Ui.Shown);
                Ui.Wait(() => false, 20);
                Assert.False(login.IsDisposed);
                Assert.False(ribbon.Enabled);

                // The reset database holds an empty password, so an empty entry logs in, which
                // disposes the login and enables the ribbon.
                Ui.Type(login, "txtPassword", "");
                Ui.Key(login, "txtPassword", Keys.Return);
                Ui.Wait(() => ribbon.Enabled);
                Assert.True(login.IsDisposed);
                Assert.True(ribbon.Enabled);
            }
        }

        [Fact]
        public void WebsiteLinkHandsAddressToBrowser()
        {
            string script = Path.GetTempFileName(), opened = Path.GetTempFileName();
            // The script writes its arguments to the second temp file. Pointing BROWSER at it
            // captures the address the link opens without starting a real browser. This needs
            // /bin/sh and chmod.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > " + opened + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", script);
            using (FrmRibbonMain main = Ui.Main())
            {
                Ui.Click(main, "iWebsite");
                // Waits until the script has written something, or until the timeout runs out.
                Ui.Wait(() => File.ReadAllText(opened) != "", 500);
            }
            Assert.Equal("http://www.vendor-site.example/", File.ReadAllText(opened).Trim());
        }

        [Fact]
        public void GetDatesRefusesFromAfterToAndKeepsChosenRange()
        {
            bool stayedOpen = false;
            using (Ui.Answer(form =>
            {
                FrmGetDates dates = form as FrmGetDates;
                if (dates == null) return false;
                // A From date after To must be refused with a message box while the dialog stays
                // visible. Moving To later then lets OK accept the range.
                Ui.Find<DateTimePicker>(dates, "dtpFrom").Value = new DateTime(2026, 3, 10);
                Ui.Find<DateTimePicker>(dates, "dtpTo").Value = new DateTime(2026, 3, 9);
                Ui.Click(dates, "btnOK");
                stayedOpen = dates.Visible;
                Ui.Find<DateTimePicker>(dates, "dtpTo").Value = new DateTime(2026, 3, 31);
                Ui.Click(dates, "btnOK");
                return true;
            }))
            {
                new FrmGetDates().ShowDialog();
            }
            Assert.True(stayedOpen);
            Assert.Equal(new[] { "FrmGetDates", "MessageBoxForm" }, Ui.Shown);
            Assert.True(cSystemLib._isOK);
            // The accepted From date is kept as a year-month-day string, while To is kept as a
            // DateTime.
            Assert.Equal("2026-03-10", cSystemLib.m_frdate);
            Assert.Equal(new DateTime(2026, 3, 31), cSystemLib.m_todate);
        }

        [Fact]
        public void AverageCostRoundsAndIsZeroForNoNetQuantity()
        {
            cSystemLib.sQlExec("INSERT INTO tblStockInfo (id, goods_id, begin_qty, imp_qty, exp_qty, begin_amt, imp_amt, exp_amt) VALUES ('01', 'G1', 2, 12, 2, 300, 1200, 200)");
            cSystemLib.sQlExec("INSERT INTO tblStockInfo (id, goods_id, begin_qty, imp_qty, exp_qty, begin_amt, imp_amt, exp_amt) VALUES ('01', 'G2', 0, 5, 5, 0, 500, 400)");
            // For G1, 2 + 12 − 2 = 12 units worth 300 + 1,200 − 200 = 1,300, and 1,300 / 12 =
            // 108.333…, rounded to 108.33. G2 nets to zero units and G3 has no row, and both give
            // 0 instead of dividing.
            Assert.Equal(108.33, cCorrect.averimppr("01", "G1", "tblStockInfo"));
            Assert.Equal(0.0, cCorrect.averimppr("01", "G2", "tblStockInfo"));
            Assert.Equal(0.0, cCorrect.averimppr("01", "G3", "tblStockInfo"));
        }

        [Fact]
        public void StockInfoRowIsMadeWhenMissingThenAddedTo()
        {
            // The first call creates the store 01 row for G1 and later calls add to it. The result
            // is a single row with imports of 15 for 1,500 and exports of 3 for 300, with
            // tran_date taken from the last call.
            cStockLib.update_stock_info(true, "01", "G1", 1000, 10, new DateTime(2026, 3, 1));
            cStockLib.update_stock_info(true, "01", "G1", 500, 5, new DateTime(2026, 3, 2));
            cStockLib.update_stock_info(false, "01", "G1", 300, 3, new DateTime(2026, 3, 3));
            var row = Db.Rows("SELECT * FROM tblStockInfo").Rows;
            Assert.Single(row);
            Assert.Equal(new object[] { 15.0, 1500.0, 3.0, 300.0, new DateTime(2026, 3, 3) },
                new[] { row[0]["imp_qty"], row[0]["imp_amt"], row[0]["exp_qty"], row[0]["exp_amt"], row[0]["tran_date"] });
        }
    }
}
