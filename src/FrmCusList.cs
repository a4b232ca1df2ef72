/*
 * Maintains tblStore rows of type '05'. Load binds the active ones to a read-only grid, and
 * clicking a row copies its four cells into the edit boxes. Save and Delete write to the table and
 * then rerun the Load handler to refresh the grid. Deleting only sets status to 0, so the row
 * stays in the table and saving the same id later sets status back to 1.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmCusList : XtraForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private TextEdit txtId;
        private TextEdit txtName;
        private TextEdit txtAddress;
        private TextEdit txtPhone;
        private Button btnSave;
        private Button btnDelete;
        private DataGridView grid;

        public FrmCusList()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.txtId = new TextEdit();
            this.txtName = new TextEdit();
            this.txtAddress = new TextEdit();
            this.txtPhone = new TextEdit();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "Mã";
            this.labelControl2.Location = new Point(12, 41);
            this.labelControl2.Text = "Tên";
            this.labelControl3.Location = new Point(12, 67);
            this.labelControl3.Text = "Địa chỉ";
            this.labelControl4.Location = new Point(12, 93);
            this.labelControl4.Text = "Điện thoại";
            this.txtId.Location = new Point(80, 12);
            this.txtId.Name = "txtId";
            this.txtId.Size = new Size(100, 20);
            this.txtName.Location = new Point(80, 38);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(250, 20);
            this.txtAddress.Location = new Point(80, 64);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(250, 20);
            this.txtPhone.Location = new Point(80, 90);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(150, 20);
            this.btnSave.Location = new Point(340, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new Point(340, 36);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Xóa";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Location = new Point(12, 120);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.Size = new Size(560, 250);
            this.grid.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
            base.ClientSize = new Size(584, 382);
            base.Controls.AddRange(new Control[] { this.labelControl1, this.labelControl2, this.labelControl3, this.labelControl4, this.txtId, this.txtName, this.txtAddress, this.txtPhone, this.btnSave, this.btnDelete, this.grid });
            base.Name = "FrmCusList";
            this.Text = "Nhà cung cấp";
            base.Load += new EventHandler(this.FrmCusList_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmCusList_Load(object sender, EventArgs e)
        {
            this.grid.DataSource = cSystemLib.GetTable("SELECT id, name, address, phone FROM tblStore WHERE type = '05' AND status = 1 ORDER BY id");
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which has no data row to copy.
            if (e.RowIndex < 0) return;
            DataGridViewRow row = this.grid.Rows[e.RowIndex];
            // These cell names are the column names of the SELECT in the Load handler, so renaming
            // a column there breaks these lookups.
            this.txtId.Text = row.Cells["id"].Value.ToString();
            this.txtName.Text = row.Cells["name"].Value.ToString();
            this.txtAddress.Text = row.Cells["address"].Value.ToString();
            this.txtPhone.Text = row.Cells["phone"].Value.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string id = this.txtId.Text.Trim();
            // Trim means an id or name of only spaces counts as empty, and the trimmed values are
            // also what gets stored.
            if (id == "" || this.txtName.Text.Trim() == "")
            {
                cSystemLib.NewMsgBox("Bạn cần nhập mã và tên nhà cung cấp", 1);
                return;
            }
            // An existing id is updated and reactivated with status 1, while a new id is inserted
            // with type '05'.
            if (cSystemLib.isExists("tblStore", "id", id))
            {
                cSystemLib.sQlExec("UPDATE tblStore SET name = ?, address = ?, phone = ?, status = 1 WHERE id = ? AND type = '05'", this.txtName.Text.Trim(), this.txtAddress.Text.Trim(), this.txtPhone.Text.Trim(), id);
            }
            else
            {
                cSystemLib.sQlExec("INSERT INTO tblStore (id, name, type, address, phone) VALUES (?, ?, '05', ?, ?)", id, this.txtName.Text.Trim(), this.txtAddress.Text.Trim(), this.txtPhone.Text.Trim());
            }
            this.FrmCusList_Load(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            cSystemLib.sQlExec("UPDATE tblStore SET status = 0 WHERE id = ? AND type = '05'", this.txtId.Text.Trim());
            this.FrmCusList_Load(sender, e);
        }
    }
}
