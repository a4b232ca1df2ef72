namespace miriTia
{
    public class FrmSystemValue : DevExpress.XtraEditors.XtraForm {}
    public class FrmBuyerInfo : DevExpress.XtraEditors.XtraForm {}
    public class FrmChangePass : DevExpress.XtraEditors.XtraForm {}
    public class FrmWizard : DevExpress.XtraEditors.XtraForm {}
}
