namespace miriTia
{
    public class FrmGoodsLabelPrn : DevExpress.XtraEditors.XtraForm {}
    public class FrmSystemValue : DevExpress.XtraEditors.XtraForm {}
    public class FrmBuyerInfo : DevExpress.XtraEditors.XtraForm {}
    public class FrmChangePass : DevExpress.XtraEditors.XtraForm {}
    public class FrmWizard : DevExpress.XtraEditors.XtraForm {}
    public class saledetail_grp : DevExpress.XtraReports.UI.XtraReport {}
    public class stk_history : DevExpress.XtraReports.UI.XtraReport {}
    public class mercinstock_grp : DevExpress.XtraReports.UI.XtraReport {}
    public class impbycs : DevExpress.XtraReports.UI.XtraReport {}
}
