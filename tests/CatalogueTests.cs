/*
 * Drives the catalogue forms through the main ribbon window as a user would. Each test starts from
 * reset data and a new main window, opens a form by ribbon item name and types into named fields.
 * It then clicks Save or Delete and checks the form's grid or the database directly. Steps that
 * raise dialogs run inside Ui.Answer, and the test then compares Ui.Shown with the names of the
 * dialogs expected, in order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using miriTia;
using Xunit;

namespace miriTia.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the constructor and Dispose bracket every
    /// single test.
    /// </summary>
    public class CatalogueTests : IDisposable
    {
        private readonly FrmRibbonMain main;

        public CatalogueTests()
        {
            // The data is reset before the main window opens, so each test sees the same starting
            // data.
            Db.Reset();
            main = Ui.Main();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Reads the named column of the form's control called "grid" as strings; a null cell would
        /// throw at ToString.
        /// </summary>
        private static string[] Column(Form form, string column)
        {
            return Ui.Find<DataGridView>(form, "grid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Takes field names and values in pairs; an odd count indexes past the end on the last
        /// name.
        /// </summary>
        private static void Save(Form form, params string[] fieldsAndValues)
        {
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                Ui.Type(form, fieldsAndValues[i], fieldsAndValues[i + 1]);
            }
            Ui.Click(form, "btnSave");
        }

        [Fact]
        public void UnitsAndGroupsAreAddedChangedAndDeleted()
        {
            Ui.Ribbon(main, "iUnit");
            FrmList units = Ui.Child<FrmList>(main);
            Assert.Equal("Đơn vị tính", units.Text);
            Save(units, "txtId", "C", "txtName", "Cái");
            Save(units, "txtId", "H", "txtName", "Hộp");
            // Saving the existing id H again renames it instead of adding a row, so after C is
            // deleted only "Hộp giấy" is listed.
            Save(units, "txtId", "H", "txtName", "Hộp giấy");
            Ui.Type(units, "txtId", "C");
            Ui.Click(units, "btnDelete");
            Assert.Equal(new[] { "Hộp giấy" }, Column(units, "name"));

            Ui.Ribbon(main, "iMercGrp");
            FrmList groups = Ui.Child<FrmList>(main);
            Assert.Equal("Nhóm hàng", groups.Text);
            Save(groups, "txtId", "N1", "txtName", "Đồ uống");
            Assert.Equal(new[] { "N1" }, Column(groups, "id"));
            // After the delete, only H still has status 1 among the units.
            Assert.Equal(1.0, Db.Value("SELECT COUNT(*) FROM tblUnit WHERE status = 1"));

            using (Ui.Answer())
            {
                // A name of only a space is refused with a message box, and no N2 row appears.
                Save(groups, "txtId", "N2", "txtName", " ");
            }
            Assert.Equal(new[] { "MessageBoxForm" }, Ui.Shown);
            Assert.Equal(new[] { "N1" }, Column(groups, "id"));
        }

        [Fact]
        public void GoodsPriceChangeNeedsThePricePassword()
        {
            cSystemLib.sQlExec("INSERT INTO tblUnit (id, name) VALUES ('C', 'Cái')");
            Ui.Ribbon(main, "iMercDef");
            FrmGoodsList goods = Ui.Child<FrmGoodsList>(main);
            Save(goods, "txtGoodsId", "G1", "txtBarcode", "893001", "txtName", "Trà xanh", "txtPrice", "150000");
            Save(goods, "txtGoodsId", "G2", "txtBarcode", "893002", "txtName", "Cà phê", "txtPrice", "90000");
            Assert.Equal(new[] { "150000", "90000" }, Column(goods, "rtprice"));
            // G2 was saved without a unit being typed, yet it gets C, the only unit inserted.
            Assert.Equal("C", Db.Rows("SELECT unit_id FROM tblGoods WHERE goods_id = 'G2'").Rows[0][0]);

            // The handler reads this variable when the dialog opens, so changing it between saves
            // changes what is typed into the password form.
            string password = "";
            using (Ui.Answer(form =>
            {
                if (!(form is FrmPassConfirm)) return false;
                Ui.Type(form, "txtPassword", password);
                Ui.Key(form, "txtPassword", Keys.Return);
                return true;
            }))
            {
                // The wrong text leaves the price at 150000 and brings up a message box; the next
                // attempt, with the accepted password, stores 170000.
                password = "sai";
                Save(goods, "txtGoodsId", "G1", "txtPrice", "160000");
                Assert.Equal(150000.0, Db.Value("SELECT rtprice FROM tblPrice WHERE goods_id = 'G1'"));
                password = "";
                Save(goods, "txtGoodsId", "G1", "txtPrice", "170000");
                Assert.Equal(170000.0, Db.Value("SELECT rtprice FROM tblPrice WHERE goods_id = 'G1'"));
            }
            // Each price change opens the password form, and only the refused attempt adds a
            // message box between the two.
            Assert.Equal(new[] { "FrmPassConfirm", "MessageBoxForm", "FrmPassConfirm" }, Ui.Shown);

            Ui.Type(goods, "txtGoodsId", "G2");
            Ui.Click(goods, "btnDelete");
            Assert.Equal(new[] { "G1" }, Column(goods, "goods_id"));
        }

        [Fact]
        public void SuppliersAreStoresOfType05()
        {
            Ui.Ribbon(main, "iSupplier");
            FrmCusList suppliers = Ui.Child<FrmCusList>(main);
            Save(suppliers, "txtId", "NCC1", "txtName", "Công ty A", "txtAddress", "Hà Nội", "txtPhone", "0911");
            Save(suppliers, "txtId", "NCC2", "txtName", "Công ty B", "txtAddress", "Huế", "txtPhone", "0922");
            Ui.Type(suppliers, "txtId", "NCC1");
            Ui.Click(suppliers, "btnDelete");
            Assert.Equal(new[] { "Huế" }, Column(suppliers, "address"));
            // Two rows of type 05 remain after NCC1 is deleted, so the delete keeps the tblStore
            // row, while the grid lists only NCC2.
            Assert.Equal(2.0, Db.Value("SELECT COUNT(*) FROM tblStore WHERE type = '05'"));
        }

        [Fact]
        public void LookupFindsGoodsByPartOfNameOrBarcodeWithStock()
        {
            cSystemLib.sQlExec("INSERT INTO tblGoods (goods_id, barcode, full_name) VALUES ('G1', '893001', 'Trà xanh'), ('G2', '893002', 'Cà phê')");
            cSystemLib.sQlExec("INSERT INTO tblPrice (goods_id, rtprice, lastimppr) VALUES ('G1', 150000, 100000)");
            // Records 10 units worth 1000000 coming into store 01, which the lookup reports as
            // stock.
            cStockLib.update_stock_info(true, "01", "G1", 1000000, 10, DateTime.Today);
            Ui.Ribbon(main, "iMercView");
            FrmMercQuickView view = Ui.Child<FrmMercQuickView>(main);
            Ui.Type(view, "txtSearch", "xanh");
            Ui.Key(view, "txtSearch", Keys.Return);
            // "xanh" matches part of the name Trà xanh. The row also shows the stock of 10 and the
            // last import price 100000 from tblPrice.
            Assert.Equal(new[] { "G1" }, Column(view, "Mã hàng"));
            Assert.Equal(new[] { "10" }, Column(view, "Tồn kho"));
            Assert.Equal(new[] { "100000" }, Column(view, "Giá nhập cuối"));
            // "3002" matches only part of the barcode 893002, so the lookup finds Cà phê, whose
            // name does not contain it.
            Ui.Type(view, "txtSearch", "3002");
            Ui.Key(view, "txtSearch", Keys.Return);
            Assert.Equal(new[] { "Cà phê" }, Column(view, "Tên hàng"));
        }
    }
}
