using System.Windows.Forms;

namespace miriTia
{
    public static class cControlUI
    {
        // The table that FrmList edits: tblUnit or tblGoodsGrp.
        public static string FLAG;

        public static void LoadChidForm(Form Childfrm, Form Parentfrm)
        {
            FrmRibbonMain.LoadChidForm(Childfrm, Parentfrm);
        }
    }
}
