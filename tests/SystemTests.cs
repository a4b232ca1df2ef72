/*
 * Tests the system dialogs opened from the ribbon: system values, buyer info, password change and
 * the step-by-step guide. Each test resets the database and opens a main window. Dialog runs a
 * ribbon item inside an answer scope that passes the wanted dialog to the test's action.
 * ChangePass fills in the three password boxes and saves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using miriTia;
using Xunit;

namespace miriTia.Tests
{
    public class SystemTests : IDisposable
    {
        private readonly FrmRibbonMain main;

        public SystemTests()
        {
            Db.Reset();
            main = Ui.Main();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        // Opens a dialog from the ribbon and lets act use it; other windows it opens are closed.
        private void Dialog<T>(string item, Action<T> act) where T : Form
        {
            using (Ui.Answer(form =>
            {
                // The type check comes first, so act only ever receives a T.
                if (!(form is T)) return false;
                act((T)form);
                return true;
            }))
            {
                Ui.Ribbon(main, item);
            }
        }

        private static void ChangePass(Form form, string old, string pass, string confirm)
        {
            Ui.Type(form, "txtOldPass", old);
            Ui.Type(form, "txtNewPass", pass);
            Ui.Type(form, "txtConfirm", confirm);
            Ui.Click(form, "btnSave");
        }

        [Fact]
        public void ChangedSystemValueIsSavedAndReadBack()
        {
            Dialog<FrmSystemValue>("iSystem", form =>
            {
                DataGridViewRow row = Ui.Find<DataGridView>(form, "grid").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["var_id"].Value.Equals("m_labeltitle"));
                Ui.Edit(row.Cells["var_value"], "Tạp hóa Tia");
                Ui.Click(form, "btnSave");
            });
            // Reading the value back through SysVarValue shows the edit reached the database.
            // m_storeid keeping its seeded 01 shows that the save left the other values alone.
            Assert.Equal("Tạp hóa Tia", cSystemLib.SysVarValue("m_labeltitle"));
            Assert.Equal("01", cSystemLib.SysVarValue("m_storeid"));
        }

        [Fact]
        public void BuyerInfoShowsTheRegisteredBuyer()
        {
            string shown = null;
            Dialog<FrmBuyerInfo>("iBuyerInfo", form =>
            {
                // Each box contributes ReadOnly followed by its text, so the expected string
                // checks both that the fields are read-only and what they show.
                shown = string.Join("|", new[] { "txtBuyerName", "txtBuyerAddress", "txtBuyerPhone" }.Select(name => Ui.Find<TextBox>(form, name)).Select(box => box.ReadOnly + box.Text));
                form.Close();
            });
            Assert.Equal("TrueCửa hàng miriTia|TrueHà Nội|True0900000000", shown);
        }

        [Fact]
        public void PasswordChangeRefusesWrongOldPasswordAndMismatch()
        {
            Dialog<FrmChangePass>("iPassword", form =>
            {
                // The seeded password is empty, so "sai" is a wrong old password. The second
                // attempt gives the right old password but a confirm value that differs. Each
                // attempt gets one message box.
                ChangePass(form, "sai", "moi", "moi");
                ChangePass(form, "", "moi", "khac");
                form.Close();
            });
            Assert.Equal(new[] { "FrmChangePass", "MessageBoxForm", "MessageBoxForm" }, Ui.Shown);
            // The stored password stays empty after both refusals.
            Assert.Equal("", Db.Rows("SELECT password FROM tblUser").Rows[0][0]);
        }

        [Fact]
        public void ChangedPasswordIsTheOneTheLoginTakes()
        {
            Dialog<FrmChangePass>("iPassword", form => ChangePass(form, "", "moi", "moi"));
            using (FrmRibbonMain next = new FrmRibbonMain())
            {
                next.Show();
                // _accessed is static, so it is cleared first. Otherwise a true value left over
                // from an earlier login would hide whether this login succeeded.
                FrmLogIn._accessed = false;
                FrmLogIn login = Ui.Child<FrmLogIn>(next);
                using (Ui.Answer())
                {
                    // After the change, the old empty password must no longer log in.
                    Ui.Type(login, "txtPassword", "");
                    Ui.Click(login, "btnLogIn");
                }
                Assert.False(FrmLogIn._accessed);
                Ui.Type(login, "txtPassword", "moi");
                Ui.Click(login, "btnLogIn");
                Assert.True(FrmLogIn._accessed);
            }
        }

        [Fact]
        public void GuideStepsForwardAndBack()
        {
            string[] seen = null;
            Dialog<FrmWizard>("iHelp", form =>
            {
                Control step = Ui.Find<Control>(form, "lblStep");
                Button back = Ui.Find<Button>(form, "btnBack"), next = Ui.Find<Button>(form, "btnNext");
                string first = step.Text + back.Enabled;
                // Five Next clicks move from step 1 to step 6, where Next is disabled, just as
                // Back is disabled on step 1. One Back click then returns to step 5.
                for (int i = 0; i < 5; i++) next.PerformClick();
                string last = step.Text + next.Enabled;
                back.PerformClick();
                seen = new[] { first, last, step.Text };
                Ui.Click(form, "btnClose");
            });
            Assert.StartsWith("Bước 1", seen[0]);
            Assert.EndsWith("False", seen[0]);
            Assert.StartsWith("Bước 6", seen[1]);
            Assert.EndsWith("False", seen[1]);
            Assert.StartsWith("Bước 5", seen[2]);
        }
    }
}
