/*
 * Maintains a simple id/name table whose name is taken from cControlUI.FLAG when the form is
 * constructed. The caption shows one title for tblUnit and another for any other value. Load lists
 * the active rows, and clicking a row fills the two boxes. Save updates or inserts a row and
 * Delete sets its status to 0, each then reloading the grid.
 */
namespace miriTia
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmList : XtraForm
    {
        private string sTable;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtId;
        private TextEdit txtName;
        private Button btnSave;
        private Button btnDelete;
        private DataGridView grid;

        public FrmList()
        {
            // FLAG must be set before the form is created, because sTable is copied here and
            // InitializeComponent already uses it for the caption.
            this.sTable = cControlUI.FLAG;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.txtId = new TextEdit();
            this.txtName = new TextEdit();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.grid = new DataGridView();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "Mã";
            this.labelControl2.Location = new Point(12, 41);
            this.labelControl2.Text = "Tên";
            this.txtId.Location = new Point(60, 12);
            this.txtId.Name = "txtId";
            this.txtId.Size = new Size(100, 20);
            this.txtName.Location = new Point(60, 38);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(250, 20);
            this.btnSave.Location = new Point(320, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new Point(320, 36);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Xóa";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Location = new Point(12, 70);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.Size = new Size(460, 280);
            this.grid.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
            base.ClientSize = new Size(484, 362);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.txtId);
            base.Controls.Add(this.txtName);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.grid);
            base.Name = "FrmList";
            this.Text = this.sTable == "tblUnit" ? "Đơn vị tính" : "Nhóm hàng";
            base.Load += new EventHandler(this.FrmList_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmList_Load(object sender, EventArgs e)
        {
            // Every query in this form targets sTable, so one form class serves whichever table
            // FLAG names.
            this.grid.DataSource = cSystemLib.GetTable("SELECT id, name FROM " + this.sTable + " WHERE status = 1 ORDER BY id");
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            this.txtId.Text = this.grid.Rows[e.RowIndex].Cells["id"].Value.ToString();
            this.txtName.Text = this.grid.Rows[e.RowIndex].Cells["name"].Value.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string id = this.txtId.Text.Trim();
            if (id == "" || this.txtName.Text.Trim() == "")
            {
                cSystemLib.NewMsgBox("Bạn cần nhập mã và tên", 1);
                return;
            }
            // An existing id is renamed and reactivated with status 1, while a new id is inserted.
            if (cSystemLib.isExists(this.sTable, "id", id))
            {
                cSystemLib.sQlExec("UPDATE " + this.sTable + " SET name = ?, status = 1 WHERE id = ?", this.txtName.Text.Trim(), id);
            }
            else
            {
                cSystemLib.sQlExec("INSERT INTO " + this.sTable + " (id, name) VALUES (?, ?)", id, this.txtName.Text.Trim());
            }
            this.FrmList_Load(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            cSystemLib.sQlExec("UPDATE " + this.sTable + " SET status = 0 WHERE id = ?", this.txtId.Text.Trim());
            this.FrmList_Load(sender, e);
        }
    }
}
