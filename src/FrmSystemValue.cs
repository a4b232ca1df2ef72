/*
 * Loads every row of tblSysVar into a grid where only var_value can be edited. Clicking Save
 * writes all values back and closes the form.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmSystemValue : XtraForm
    {
        private DataTable values;
        private Button btnSave;
        private DataGridView grid;

        public FrmSystemValue()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnSave = new Button();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.btnSave.Location = new Point(12, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.grid.AllowUserToAddRows = false;
            this.grid.Location = new Point(12, 42);
            this.grid.Name = "grid";
            this.grid.Size = new Size(520, 220);
            base.ClientSize = new Size(544, 274);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.grid);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FrmSystemValue";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Thông số hệ thống";
            base.Load += new EventHandler(this.FrmSystemValue_Load);
            base.ResumeLayout(false);
        }

        private void FrmSystemValue_Load(object sender, EventArgs e)
        {
            this.values = cSystemLib.GetTable("SELECT var_id, var_value, remark FROM tblSysVar ORDER BY var_id");
            this.grid.DataSource = this.values;
            foreach (DataGridViewColumn column in this.grid.Columns)
            {
                column.ReadOnly = column.Name != "var_value";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so the value just typed reaches the
            // DataTable before the loop reads it.
            this.grid.EndEdit();
            foreach (DataRow row in this.values.Rows)
            {
                // Every row is written back whether or not it changed.
                cSystemLib.sQlExec("UPDATE tblSysVar SET var_value = ? WHERE var_id = ?", row["var_value"], row["var_id"]);
            }
            base.Close();
        }
    }
}
