using System.Windows.Forms;

namespace miriTia
{
    public static class cControlUI
    {
        // The table that FrmList edits: tblUnit or tblGoodsGrp.
        public static string FLAG;

        public static void LoadChidForm(Form Childfrm, Form Parentfrm)
        {
            // Under X without a window manager no form is active once a message box has closed.
            FrmRibbonMain.LoadChidForm(Childfrm, Parentfrm ?? Application.OpenForms["FrmRibbonMain"]);
        }
    }
}
