namespace miriTia
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;

    public class LabelsA4_109 : XtraReport
    {
        private System.Data.OleDb.OleDbDataAdapter da;
        private DetailBand Detail;
        private BottomMarginBand BottomMargin;
        private TopMarginBand TopMargin;
        private XRBarCode xrBarCode1;
        private XRLabel Lbl_Name;
        private XRTable xrTable1;
        private XRTableRow xrTableRow2;
        private XRTableCell Txt_Price;
        private XRTableCell xrTableCell2;
        private System.Data.OleDb.OleDbConnection oConn = new System.Data.OleDb.OleDbConnection(cSystemLib.strOLEDBconn);
        private string sSql = null;
        private System.ComponentModel.IContainer components = null;

        public LabelsA4_109()
        {
            InitializeComponent();
        }

        private void Labels108_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string sql = "SELECT Pos_id ,goods_id,shortname,fullname,grp_id,supp_id,rtprice,remark ,user_id ,timeinput FROM tblLabelPrn ";
            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(sql, oConn);
            System.Data.DataSet ds = new System.Data.DataSet();
            da.Fill(ds); oConn.Close(); 
            this.DataAdapter = da;
            this.DataSource = ds.Tables[0];
            Txt_Price.DataBindings.Clear(); xrBarCode1.DataBindings.Clear();
            Txt_Price.DataBindings.Add("Text", this.DataSource, "rtprice", "{0:n0}");
            xrBarCode1.DataBindings.Add("Text", this.DataSource, "goods_id", "");
            Lbl_Name.Text = cSystemLib.SysVarValue("m_labeltitle").ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Code128Generator code128Generator1 = new Code128Generator();
            Detail = new DetailBand();
            Lbl_Name = new XRLabel();
            xrBarCode1 = new XRBarCode();
            xrTable1 = new XRTable();
            xrTableRow2 = new XRTableRow();
            Txt_Price = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            BottomMargin = new BottomMarginBand();
            TopMargin = new TopMarginBand();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { Lbl_Name, xrBarCode1, xrTable1 });
            Detail.Dpi = 254F;
            Detail.HeightF = 138F;
            Detail.MultiColumn.ColumnCount = 6;
            Detail.MultiColumn.ColumnSpacing = 5F;
            Detail.MultiColumn.ColumnWidth = 370F;
            Detail.MultiColumn.Layout = ColumnLayout.AcrossThenDown;
            Detail.MultiColumn.Mode = MultiColumnMode.UseColumnWidth;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            Detail.StylePriority.UseBorderWidth = false;
            Detail.StylePriority.UseFont = false;
            Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // Lbl_Name
            // 
            Lbl_Name.Dpi = 254F;
            Lbl_Name.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Lbl_Name.LocationFloat = new DevExpress.Utils.PointFloat(2F, 0F);
            Lbl_Name.Name = "Lbl_Name";
            Lbl_Name.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            Lbl_Name.SizeF = new System.Drawing.SizeF(325F, 28F);
            Lbl_Name.StylePriority.UseFont = false;
            Lbl_Name.StylePriority.UsePadding = false;
            Lbl_Name.StylePriority.UseTextAlignment = false;
            Lbl_Name.Text = "Shop Name";
            Lbl_Name.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrBarCode1
            // 
            xrBarCode1.Alignment = TextAlignment.MiddleCenter;
            xrBarCode1.AutoModule = true;
            xrBarCode1.Dpi = 254F;
            xrBarCode1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(27F, 33F);
            xrBarCode1.Module = 208F;
            xrBarCode1.Name = "xrBarCode1";
            xrBarCode1.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrBarCode1.SizeF = new System.Drawing.SizeF(302F, 79F);
            xrBarCode1.StylePriority.UseBorderColor = false;
            xrBarCode1.StylePriority.UseFont = false;
            xrBarCode1.StylePriority.UsePadding = false;
            xrBarCode1.StylePriority.UseTextAlignment = false;
            xrBarCode1.Symbology = code128Generator1;
            xrBarCode1.Text = "000002";
            xrBarCode1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTable1
            // 
            xrTable1.Dpi = 254F;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(8F, 102F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            xrTable1.SizeF = new System.Drawing.SizeF(329F, 26F);
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { Txt_Price, xrTableCell2 });
            xrTableRow2.Dpi = 254F;
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 1D;
            // 
            // Txt_Price
            // 
            Txt_Price.Dpi = 254F;
            Txt_Price.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Txt_Price.Name = "Txt_Price";
            Txt_Price.Padding = new PaddingInfo(0, 7, 0, 0, 254F);
            Txt_Price.StylePriority.UseFont = false;
            Txt_Price.StylePriority.UsePadding = false;
            Txt_Price.StylePriority.UseTextAlignment = false;
            Txt_Price.Text = "Txt_Price";
            Txt_Price.TextAlignment = TextAlignment.TopRight;
            Txt_Price.Weight = 1.6795275590551202D;
            Txt_Price.WordWrap = false;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Dpi = 254F;
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Weight = 0.1275590551181104D;
            xrTableCell2.WordWrap = false;
            // 
            // BottomMargin
            // 
            BottomMargin.Dpi = 254F;
            BottomMargin.HeightF = 20F;
            BottomMargin.Name = "BottomMargin";
            // 
            // TopMargin
            // 
            TopMargin.Dpi = 254F;
            TopMargin.HeightF = 10F;
            TopMargin.Name = "TopMargin";
            // 
            // LabelsA4_109
            // 
            Bands.AddRange(new Band[] { Detail, BottomMargin, TopMargin });
            DesignerOptions.ShowPrintingWarnings = false;
            Dpi = 254F;
            Margins = new System.Drawing.Printing.Margins(10, 10, 10, 20);
            PageHeight = 2969;
            PageWidth = 2101;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            PaperName = "TJ108";
            ReportUnit = ReportUnit.TenthsOfAMillimeter;
            SnapGridSize = 18.52083F;
            SnapToGrid = false;
            Version = "10.2";
            BeforePrint += Labels108_BeforePrint;
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

    }
}
