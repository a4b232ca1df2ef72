using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.OleDb;
using DevExpress.XtraEditors;



namespace miriTia
{
    public partial class FrmRibbonMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// One connection is shared by every query in STK_GL.
        /// </summary>
        OleDbConnection oConn = new OleDbConnection(cSystemLib.strOLEDBconn);
        OleDbDataAdapter da;
        string sSql = null;

        public FrmRibbonMain()
        {
            InitializeComponent();

        }

        #region menus
        private void iMercDef_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadChidForm(new FrmGoodsList(), this);
        }

        private void FrmRibbonMain_Activated(object sender, EventArgs e)
        {
            // Keeps the main window maximized whenever it is activated.
            if (WindowState != FormWindowState.Maximized) WindowState = FormWindowState.Maximized;
        }

        private void FrmRibbonMain_Load(object sender, EventArgs e)
        {
            ribbon.SelectedPage = ribbonPage1;
            ribbon.Toolbar.ShowCustomizeItem = false;
            // The login form opens as an MDI child. The ribbon is enabled later by timer1_Tick.
            LoadChidForm(new FrmLogIn(), this);
        }

        private void iUnit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // FrmList is shared by units and goods groups. cControlUI.FLAG names the table it
            // works on, so it is set before the form is created.
            cControlUI.FLAG = "tblUnit";
            LoadChidForm(new FrmList(), this);
        }


        private void iMercGrp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cControlUI.FLAG = "tblGoodsGrp";
            LoadChidForm(new FrmList(), this);
        }

        private void iLables_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadChidForm(new FrmGoodsLabelPrn(), this);
        }

        private void iSale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadChidForm(new FrmPosSale(), this);
        }

        private void iSaleList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The list opens only if cSystemLib._isOK is true after the date dialog closes.
            // Otherwise the click does nothing.
            FrmGetDates calendar = new FrmGetDates();
            calendar.ShowDialog();
            if (!cSystemLib._isOK) return;
            LoadChidForm(new FrmPtrList(), this);
        }
      
        private void salebygrp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            FrmGetDates calendar = new FrmGetDates();
            calendar.ShowDialog();
            if (!cSystemLib._isOK) return;
            DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(new saledetail_grp());
            // The report preview becomes an MDI child of this form.
            tool.PreviewForm.MdiParent = this;
            tool.PreviewForm.Text = "Bảng kê bán lẻ";
            tool.ShowPreview();
        }

        /// <summary>
        /// Rebuilds the STK_GL rows for user_id 1 for the stores selected by _cond. Each row starts
        /// from the current stock balance. It is then wound back over every posted transaction
        /// since m_frdate, and only the part up to m_todate is added back by category.
        /// </summary>
        public void STK_GL(string _cond)
        {
            DevExpress.Utils.WaitDialogForm loading = new DevExpress.Utils.WaitDialogForm("Xin đợi một chút ....", "Đang cập nhật dữ liệu");
            //delete old table for this user
            string sTb = "STK_GL";
            string sCond = null;
            string sDot = ",";

            //dinh nghia storeID
            sSql = "SELECT id FROM tblStore " + _cond;
            da = new OleDbDataAdapter(sSql, oConn);

                using (DataTable tbl = new DataTable())
                {
                da.Fill(tbl);
                oConn.Close();
                foreach (DataRow row in tbl.Rows)
                    {
                        sCond = sCond + "'" + row[0].ToString().Trim().Replace("'", "''") + "'" + sDot;
                    }
                }
            // Trims the leading quote and the trailing "'," so the outer IN('...') can wrap the
            // list. With ids A and B, sCond is "'A','B'," (8 chars), and Substring(1, 5) gives
            // "A','B", which becomes IN('A','B'). With no matching store, sCond stays null and is
            // not trimmed.
            if (sCond != null) sCond = sCond.Substring(1, sCond.Length - 3);
            // Old rows for this user are removed first, so each run starts from an empty set and
            // the UPDATE ... + ? steps below don't add onto a previous run.
            sSql = "DELETE  FROM " + sTb + " WHERE user_id = " + 1;
            cSystemLib.sQlExec(sSql);

            sSql = "SELECT stk.id, stk.goods_id, gs.full_name,gs.grp_id,(stk.begin_qty + stk.imp_qty - stk.exp_qty) AS end_qty,(stk.begin_amt + stk.imp_amt - stk.exp_amt) as end_amt " +
                  " FROM tblGoods AS gs INNER JOIN tblStockInfo AS stk ON gs.goods_id = stk.goods_id WHERE stk.id IN('" + sCond + "')";
            da = new OleDbDataAdapter(sSql, oConn);
            using (DataTable tbl = new DataTable())
            {
                da.Fill(tbl);
                oConn.Close();
                foreach (DataRow row in tbl.Rows)
                {
                    // Text columns are inlined with quotes doubled. The quantity and amount go in
                    // as the two ? parameters, in that order.
                    sSql = "INSERT INTO " + sTb + "(id,goods_id,grp_id,full_name,tend_qty,tend_amt,user_id)  VALUES('" + row["id"].ToString().Replace("'", "''") + "','" + row["goods_id"].ToString().Replace("'", "''") + "','" + row["grp_id"].ToString().Replace("'", "''") + "', '" + row["full_name"].ToString().Replace("'", "''") + "',?,?,1) ";
                    cSystemLib.sQlExec(sSql, row["end_qty"], row["end_amt"]);
                }
            }

            //Tu ngay phat sinh
            sSql = "SELECT * FROM tblTransaction " +
                  " WHERE  status = 1 " +
                  " AND tran_date >= '" + cSystemLib.m_frdate + "' ";
            da = new OleDbDataAdapter(sSql, oConn);
            using (DataTable tbl = new DataTable())
            {
                da.Fill(tbl);
                oConn.Close();
                foreach (DataRow row in tbl.Rows)
                {
                    string sType = row["trans_code"].ToString();
                    double m_amount = cSystemLib.ObjCdbl(row["amount"]);
                    double dis_amt = cSystemLib.ObjCdbl(row["discount"]);
                    double srp_amt = cSystemLib.ObjCdbl(row["surplus"]);
                    double vat_amt = cSystemLib.ObjCdbl(row["vat_amt"]);
                    string str_exp = row["exp_id"].ToString().Trim().Replace("'", "''");
                    string goods_exp = row["goods_id"].ToString().Trim().Replace("'", "''");
                    string str_imp = row["imp_id"].ToString().Trim().Replace("'", "''");
                    DateTime dt_date = DateTime.Parse(row["tran_date"].ToString());
                    // Codes not listed here are skipped and do not change any total.
                    switch (sType)
                    {
                        #region Giao dich ban
                        case "00":
                            loading.Caption = "Giao dịch bán lẻ ...";
                            //tang so ban
                            sSql = "UPDATE " + sTb + " SET texp_qty = texp_qty + ?, texp_amt = texp_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                            // Sales and returns use the amount net of discount, VAT and surplus.
                            // For example, amount 100, discount 10, VAT 5 and surplus 0 give 85.
                            // Every other code uses the gross amount.
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount - (dis_amt + vat_amt + srp_amt));
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang ban
                                sSql = "UPDATE " + sTb + " SET rt_qty = rt_qty + ?, rt_amt = rt_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount - (dis_amt + vat_amt + srp_amt));
                            }
                            break;
                        #endregion
                        #region Giao dich tra lại
                        case "01":
                            loading.Caption = "Giao dịch trả lại ...";
                            // tang so nhap
                            sSql = "UPDATE " + sTb + " SET timp_qty = timp_qty + ?, timp_amt = timp_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount - (dis_amt + vat_amt + srp_amt));
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang nhập
                                sSql = "UPDATE " + sTb + " SET rb_qty = rb_qty + ?, rb_amt = rb_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount - (dis_amt + vat_amt + srp_amt));
                            }
                            break;
                        #endregion
                        #region Giao dich nhập kho
                        case "13":
                            loading.Caption = "Giao dịch nhập kho ...";
                            // tang so nhap
                            sSql = "UPDATE " + sTb + " SET timp_qty = timp_qty + ?, timp_amt = timp_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang nhập
                                sSql = "UPDATE " + sTb + " SET  frsupp_qty = frsupp_qty + ?, frsupp_amt = frsupp_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            }
                            break;
                        #endregion
                        #region Giao dich nhập kho (Inventory)
                        case "30":
                            loading.Caption = "Giao dịch nhập kho ...";
                            // tang so nhap
                            sSql = "UPDATE " + sTb + " SET timp_qty = timp_qty + ?, timp_amt = timp_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang nhập
                                sSql = "UPDATE " + sTb + " SET  frsupp_qty = frsupp_qty + ?, frsupp_amt = frsupp_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            }
                            break;
                        #endregion
                        #region Giao dich xuất cho nhà cung cấp

                        case "15":
                            loading.Caption = "Giao dịch xuất trả ...";
                            // tang so xuất
                            sSql = "UPDATE " + sTb + " SET texp_qty = texp_qty + ?, texp_amt = texp_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang xuất
                                sSql = "UPDATE " + sTb + " SET tosupp_qty = tosupp_qty + ?, tosupp_amt = tosupp_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            }
                            break;
                        #endregion
                        #region Giao dich chuyển kho
                        case "10":
                            loading.Caption = "Giao dịch nội bộ ...";
                            //tang so nhap cho kho nhap
                            sSql = "UPDATE " + sTb + " SET timp_qty = timp_qty + ?, timp_amt = timp_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "'";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            // tang so xuat cho kho xuat
                            sSql = "UPDATE " + sTb + " SET texp_qty = texp_qty + ?, texp_amt = texp_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang nhap cho kho nhập
                                sSql = "UPDATE " + sTb + " SET frstk_qty = frstk_qty + ?, frstk_amt = frstk_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "'";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                                //tang so hang xuat cho kho xuat
                                sSql = "UPDATE " + sTb + " SET tostk_qty = tostk_qty + ?, tostk_amt = tostk_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            }
                            break;
                        #endregion
                        #region Giao dich chuyen kho cho kho hang hư
                        case "50":
                            loading.Caption = "Giao dịch cân đối ...";
                            //tang so nhap cho kho nhap
                            sSql = "UPDATE " + sTb + " SET timp_qty = timp_qty + ?, timp_amt = timp_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "'";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            // tang so xuat cho kho xuat
                            sSql = "UPDATE " + sTb + " SET texp_qty = texp_qty + ?, texp_amt = texp_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang nhap cho kho hang hu
                                sSql = "UPDATE " + sTb + " SET frwstk_qty = frwstk_qty + ?, frwstk_amt = frwstk_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                                //tang so hang xuat cho kho xuat
                                sSql = "UPDATE " + sTb + " SET towstk_qty = towstk_qty + ?, towstk_amt = towstk_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            }
                            break;
                        #endregion
                        #region Giao dich thanh ly
                        case "19":
                            loading.Caption = "Giao dịch thanh lý ...";
                            // tang so xuat
                            sSql = "UPDATE " + sTb + " SET texp_qty = texp_qty + ?, texp_amt = texp_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang xuat
                                sSql = "UPDATE " + sTb + " SET toowner_qty = toowner_qty + ?, toowner_amt = toowner_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            }
                            break;
                        #endregion
                        #region Giao dich ban sỉ
                        case "11":
                            loading.Caption = "Giao dịch bán buôn ...";
                            //tang so xuat
                            sSql = "UPDATE " + sTb + " SET texp_qty = texp_qty + ?, texp_amt = texp_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang xuat
                                sSql = "UPDATE " + sTb + " SET todealer_qty = todealer_qty + ?, todealer_amt = todealer_amt + ? WHERE id = '" + str_exp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            }
                            break;
                        #endregion
                        #region Giao dich từ đại lý
                        case "12":
                            loading.Caption = "Giao dịch từ đại lý ...";
                            //tang so nhap
                            sSql = "UPDATE " + sTb + " SET timp_qty = timp_qty + ?, timp_amt = timp_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "' ";
                            cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            if (dt_date <= cSystemLib.m_todate)
                            {
                                //tang số hang nhap
                                sSql = "UPDATE " + sTb + " SET frdealer_qty = frdealer_qty + ?, frdealer_amt = frdealer_amt + ? WHERE id = '" + str_imp + "' AND goods_id = '" + goods_exp + "' ";
                                cSystemLib.sQlExec(sSql, row["qty"], m_amount);
                            }
                            break;
                        #endregion
                    }
                }
            }
            // The wait dialog closes once the transaction pass ends. The two balance updates below
            // run after it is gone.
            loading.Close();
            //update quantity
            sSql = "UPDATE " + sTb + " SET beg_qty = tend_qty + texp_qty - timp_qty, beg_amt = tend_amt + texp_amt - timp_amt";
            cSystemLib.sQlExec(sSql);
            // Only movements dated up to m_todate were added to the per-category columns, so this
            // gives the balance at the end date. If all of the 5 in and 3 out fall in range,
            // end_qty = 8 + 5 - 3 = 10.
            sSql = "UPDATE " + sTb +
                   " SET end_qty = beg_qty + (frsupp_qty + frdealer_qty + frstk_qty + frwstk_qty + rb_qty) - (tosupp_qty + todealer_qty + tostk_qty + towstk_qty + toowner_qty + rt_qty), " +
                   " end_amt = beg_amt + (frsupp_amt + frdealer_amt + frstk_amt + frwstk_amt + rb_amt) - (tosupp_amt + todealer_amt + tostk_amt + towstk_amt + toowner_amt + rt_amt)";
            cSystemLib.sQlExec(sSql);
        }

        private void stk_history_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmGetDates calendar = new FrmGetDates();
            calendar.ShowDialog();
            if (!cSystemLib._isOK) return;
            string sCond = "WHERE type IN('01')";
            // STK_GL must run before the report is created so the report reads the freshly rebuilt
            // rows. The condition selects stores of type '01'.
            STK_GL(sCond);
            DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(new stk_history());
            tool.PreviewForm.MdiParent = this;
            
            tool.PreviewForm.Text = "Cân đối xuất nhập tồn";
            tool.ShowPreview();
        }
        private void mercinstock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(new mercinstock_grp());
            tool.PreviewForm.MdiParent = this;
            tool.PreviewForm.Text = "Bảng kê hàng tồn";
            tool.ShowPreview();
        }

        private void iSupplier_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
            LoadChidForm(new FrmCusList(), this);
        }

        private void iFrsupp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both checks always run, so a user missing both goods and suppliers sees both
            // messages. The import form opens only when goods and suppliers both exist.
            bool noGoods = cSystemLib.CHECKRECCOUNT("tblGoods", "where status = 1") == 0;
            if (noGoods)
            {
                cSystemLib.NewMsgBox("Bạn cần đăng ký hàng hóa trước khi nhập", 1);
                // The registration form opens under Form.ActiveForm, not this form.
                cControlUI.LoadChidForm(new FrmGoodsList(), Form.ActiveForm);
            }
            if (cSystemLib.CHECKRECCOUNT("tblStore", "where status = 1 and type in('05','06')") == 0)
            {
                cSystemLib.NewMsgBox("Bạn cần đăng ký nhà cung cấp hàng hóa trước khi nhập", 1);
                cControlUI.LoadChidForm(new FrmCusList(), Form.ActiveForm);
            }
            else if (!noGoods) LoadChidForm(new FrmFromSupp(), this);
        }



        private void iMercView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadChidForm(new FrmMercQuickView(), this);
        }

        private void iiToSupp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadChidForm(new FrmToSupp(), this);
        }

        private void iBalImp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadChidForm(new FrmBalImport(), this);
        }

        private void iBalExp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadChidForm(new FrmBalExport(), this);
        }

        private void iStrList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmGetDates calendar = new FrmGetDates();
            calendar.ShowDialog();
            if (!cSystemLib._isOK) return;
            LoadChidForm(new FrmStrList(), this);

        }

        /// <summary>
        /// The ribbon stays disabled until the login form sets FrmLogIn._accessed. After that, the
        /// timer stops itself so the check no longer repeats.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ribbon.Enabled = FrmLogIn._accessed;
            timer1.Enabled = !FrmLogIn._accessed;
        }

        private void impbycs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            FrmGetDates calendar = new FrmGetDates();
            calendar.ShowDialog();
            if (!cSystemLib._isOK) return;
            DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(new impbycs());
            tool.PreviewForm.MdiParent = this;
            tool.PreviewForm.Text = "Tổng hợp hàng nhập";
            tool.ShowPreview();
        }

        #region Menu system
        private void iSystem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmSystemValue calendar = new FrmSystemValue();
            calendar.ShowDialog();
        }

        private void iBuyerInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmBuyerInfo calendar = new FrmBuyerInfo();
            calendar.ShowDialog();
        }

        private void iPassword_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmChangePass calendar = new FrmChangePass();
            calendar.ShowDialog();
        }

        private void iEndDay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadChidForm(new FrmStockInfo(),this );
        }
        private void iHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmWizard calendar = new FrmWizard();
            calendar.ShowDialog();
        }
        #endregion

        #endregion

        #region Menu logging
        private void iWebsite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // On Unix the URL is passed to xdg-open. Elsewhere Process.Start opens it directly.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "http://www.vendor-site.example/");
            else
                System.Diagnostics.Process.Start("http://www.vendor-site.example/");
        }

        #endregion

        DevExpress.XtraBars.BarItemLink GetItemLink(DevExpress.XtraBars.BarItemLinkCollection links, DevExpress.XtraBars.BarItem item)
        {
            // Returns null when no link in the collection points to the item.
            foreach (DevExpress.XtraBars.BarItemLink link in links)
                if (link.Item == item) return link;
            return null;
        }
        private void disableribbon()
        {
            Control.ControlCollection ctrls = ribbon.Controls;
            foreach (Control ctl in ctrls)
            {
                if (ctl.Name == "iHelp")
                {
                    MessageBox.Show("OK");
                    ctl.Enabled = false;
                }
            }
        }

        private void FrmRibbonMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main form ends the whole application, including any other open windows.
            Application.Exit();
        }

        /// <summary>
        /// Only one MDI child per form Name is kept: any open child with the same Name is closed
        /// before the new instance is shown. Every MDI child must be an XtraForm, because the
        /// foreach casts to it.
        /// </summary>
        internal static void LoadChidForm(Form Childfrm, Form Parentfrm)
        {
            int Frmcnt = 0;
            Form[] childCollection = Parentfrm.MdiChildren;
            foreach (XtraForm item in childCollection)
            {
                if (item.Name == Childfrm.Name)
                {
                    Frmcnt += 1;
                }
            }
            if (Frmcnt > 0)
            {
                foreach (XtraForm item in childCollection)
                {
                    if (item.Name == Childfrm.Name)
                    {
                        item.Close();
                    }
                }
            }
            // The child is attached to the parent before Show, so it opens as a tab in the MDI
            // manager.
            Childfrm.MdiParent = Parentfrm;
            Childfrm.Show();
        }
    }
}
