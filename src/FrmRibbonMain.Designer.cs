namespace miriTia
{
    partial class FrmRibbonMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRibbonMain));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.iSale = new DevExpress.XtraBars.BarButtonItem();
            this.iSaleList = new DevExpress.XtraBars.BarButtonItem();
            this.iEndDay = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.iMercDef = new DevExpress.XtraBars.BarButtonItem();
            this.iUnit = new DevExpress.XtraBars.BarButtonItem();
            this.iMercGrp = new DevExpress.XtraBars.BarButtonItem();
            this.iLables = new DevExpress.XtraBars.BarButtonItem();
            this.iSupplier = new DevExpress.XtraBars.BarButtonItem();
            this.iMercView = new DevExpress.XtraBars.BarButtonItem();
            this.iStrList = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.iReport = new DevExpress.XtraBars.BarSubItem();
            this.salebygrp = new DevExpress.XtraBars.BarButtonItem();
            this.stk_history = new DevExpress.XtraBars.BarButtonItem();
            this.mercinstock = new DevExpress.XtraBars.BarButtonItem();
            this.impbycs = new DevExpress.XtraBars.BarButtonItem();
            this.iStkTran = new DevExpress.XtraBars.BarSubItem();
            this.iFrsupp = new DevExpress.XtraBars.BarButtonItem();
            this.iiToSupp = new DevExpress.XtraBars.BarButtonItem();
            this.iBalImp = new DevExpress.XtraBars.BarButtonItem();
            this.iBalExp = new DevExpress.XtraBars.BarButtonItem();
            this.iSystem = new DevExpress.XtraBars.BarButtonItem();
            this.iBuyerInfo = new DevExpress.XtraBars.BarButtonItem();
            this.iHelp = new DevExpress.XtraBars.BarButtonItem();
            this.iPassword = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.iWebsite = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonText = null;
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.imageCollection2;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.iSale,
            this.iSaleList,
            this.iEndDay,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.iMercDef,
            this.iUnit,
            this.iMercGrp,
            this.iLables,
            this.iSupplier,
            this.iMercView,
            this.iStrList,
            this.barButtonItem16,
            this.barButtonItem17,
            this.barButtonItem18,
            this.barButtonItem19,
            this.iReport,
            this.salebygrp,
            this.stk_history,
            this.mercinstock,
            this.iStkTran,
            this.iFrsupp,
            this.iiToSupp,
            this.iBalImp,
            this.iBalExp,
            this.impbycs,
            this.iSystem,
            this.iBuyerInfo,
            this.iHelp,
            this.iPassword,
            this.barStaticItem1,
            this.iWebsite});
            this.ribbon.LargeImages = this.imageCollection1;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 41;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage2});
            this.ribbon.Size = new System.Drawing.Size(863, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(29, "add_group.png");
            this.imageCollection2.Images.SetKeyName(30, "paper_content_pencil_48.png");
            this.imageCollection2.Images.SetKeyName(31, "paper&pencil_48.png");
            this.imageCollection2.Images.SetKeyName(32, "paper_48.png");
            this.imageCollection2.Images.SetKeyName(33, "paper_content_48.png");
            this.imageCollection2.Images.SetKeyName(34, "paper_content_chart_48.png");
            this.imageCollection2.Images.SetKeyName(35, "Ie.png");
            // 
            // iSale
            // 
            this.iSale.Caption = "Bán hàng";
            this.iSale.Id = 1;
            this.iSale.ImageIndex = 6;
            this.iSale.LargeImageIndex = 14;
            this.iSale.Name = "iSale";
            this.iSale.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iSale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSale_ItemClick);
            // 
            // iSaleList
            // 
            this.iSaleList.Caption = "Hóa đơn";
            this.iSaleList.Id = 2;
            this.iSaleList.ImageIndex = 8;
            this.iSaleList.Name = "iSaleList";
            this.iSaleList.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.iSaleList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaleList_ItemClick);
            // 
            // iEndDay
            // 
            this.iEndDay.Caption = "Hàng tồn";
            this.iEndDay.Id = 4;
            this.iEndDay.ImageIndex = 27;
            this.iEndDay.Name = "iEndDay";
            this.iEndDay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEndDay_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Nhập hàng";
            this.barButtonItem4.Id = 5;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Thống kê hóa đơn";
            this.barButtonItem5.Id = 6;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Xuất trả hàng";
            this.barButtonItem6.Id = 8;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Kiểm kê";
            this.barButtonItem7.Id = 9;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // iMercDef
            // 
            this.iMercDef.Caption = "Hàng hóa";
            this.iMercDef.Id = 10;
            this.iMercDef.LargeImageIndex = 12;
            this.iMercDef.Name = "iMercDef";
            this.iMercDef.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iMercDef.Tag = "tblGoods";
            this.iMercDef.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMercDef_ItemClick);
            // 
            // iUnit
            // 
            this.iUnit.Caption = "Đơn vị tính";
            this.iUnit.Id = 11;
            this.iUnit.ImageIndex = 5;
            this.iUnit.Name = "iUnit";
            this.iUnit.Tag = "tblUnit";
            this.iUnit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iUnit_ItemClick);
            // 
            // iMercGrp
            // 
            this.iMercGrp.Caption = "Nhóm hàng";
            this.iMercGrp.Id = 12;
            this.iMercGrp.ImageIndex = 27;
            this.iMercGrp.Name = "iMercGrp";
            this.iMercGrp.Tag = "tblGoodsGrp";
            this.iMercGrp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMercGrp_ItemClick);
            // 
            // iLables
            // 
            this.iLables.Caption = "In mã vạch";
            this.iLables.Id = 13;
            this.iLables.ImageIndex = 9;
            this.iLables.Name = "iLables";
            this.iLables.Tag = "tblLabels";
            this.iLables.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLables_ItemClick);
            // 
            // iSupplier
            // 
            this.iSupplier.Caption = "Nhà cung cấp";
            this.iSupplier.Id = 14;
            this.iSupplier.LargeImageIndex = 11;
            this.iSupplier.Name = "iSupplier";
            this.iSupplier.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iSupplier.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSupplier_ItemClick);
            // 
            // iMercView
            // 
            this.iMercView.Caption = "Tra cứu hàng hóa";
            this.iMercView.Id = 16;
            this.iMercView.ImageIndex = 28;
            this.iMercView.Name = "iMercView";
            this.iMercView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMercView_ItemClick);
            // 
            // iStrList
            // 
            this.iStrList.Caption = "Danh sách giao dịch";
            this.iStrList.Id = 17;
            this.iStrList.ImageIndex = 8;
            this.iStrList.Name = "iStrList";
            this.iStrList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStrList_ItemClick);
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "Người sử dụng";
            this.barButtonItem16.Id = 18;
            this.barButtonItem16.LargeImageIndex = 4;
            this.barButtonItem16.Name = "barButtonItem16";
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "Nhóm người";
            this.barButtonItem17.Id = 19;
            this.barButtonItem17.Name = "barButtonItem17";
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "Phân quyền";
            this.barButtonItem18.Id = 20;
            this.barButtonItem18.Name = "barButtonItem18";
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.Caption = "barButtonItem19";
            this.barButtonItem19.Id = 21;
            this.barButtonItem19.Name = "barButtonItem19";
            // 
            // iReport
            // 
            this.iReport.Caption = "Báo cáo";
            this.iReport.Id = 24;
            this.iReport.ImageIndex = 30;
            this.iReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.salebygrp),
            new DevExpress.XtraBars.LinkPersistInfo(this.stk_history),
            new DevExpress.XtraBars.LinkPersistInfo(this.mercinstock),
            new DevExpress.XtraBars.LinkPersistInfo(this.impbycs)});
            this.iReport.Name = "iReport";
            // 
            // salebygrp
            // 
            this.salebygrp.Caption = "Bảng kê bán lẻ chi tiết hàng hóa";
            this.salebygrp.Id = 25;
            this.salebygrp.ImageIndex = 0;
            this.salebygrp.Name = "salebygrp";
            this.salebygrp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.salebygrp_ItemClick);
            // 
            // stk_history
            // 
            this.stk_history.Caption = "Tổng hợp xuất nhập tồn hàng hóa";
            this.stk_history.Id = 26;
            this.stk_history.ImageIndex = 34;
            this.stk_history.Name = "stk_history";
            this.stk_history.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.stk_history_ItemClick);
            // 
            // mercinstock
            // 
            this.mercinstock.Caption = "Thông tin hàng tồn kho";
            this.mercinstock.Id = 27;
            this.mercinstock.ImageIndex = 33;
            this.mercinstock.Name = "mercinstock";
            this.mercinstock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mercinstock_ItemClick);
            // 
            // impbycs
            // 
            this.impbycs.Caption = "Tổng hợp hàng nhập theo nhà cung cấp";
            this.impbycs.Id = 33;
            this.impbycs.ImageIndex = 29;
            this.impbycs.Name = "impbycs";
            this.impbycs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.impbycs_ItemClick);
            // 
            // iStkTran
            // 
            this.iStkTran.Caption = "Nhập xuất hàng";
            this.iStkTran.Id = 28;
            this.iStkTran.ImageIndex = 0;
            this.iStkTran.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iFrsupp),
            new DevExpress.XtraBars.LinkPersistInfo(this.iiToSupp),
            new DevExpress.XtraBars.LinkPersistInfo(this.iBalImp),
            new DevExpress.XtraBars.LinkPersistInfo(this.iBalExp)});
            this.iStkTran.Name = "iStkTran";
            // 
            // iFrsupp
            // 
            this.iFrsupp.Caption = "Nhập hàng từ nhà cung cấp";
            this.iFrsupp.Id = 29;
            this.iFrsupp.ImageIndex = 34;
            this.iFrsupp.Name = "iFrsupp";
            this.iFrsupp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFrsupp_ItemClick);
            // 
            // iiToSupp
            // 
            this.iiToSupp.Caption = "Xuất trả hàng cho nhà cung cấp";
            this.iiToSupp.Id = 30;
            this.iiToSupp.ImageIndex = 33;
            this.iiToSupp.Name = "iiToSupp";
            this.iiToSupp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iiToSupp_ItemClick);
            // 
            // iBalImp
            // 
            this.iBalImp.Caption = "Cân đối nhập kho";
            this.iBalImp.Id = 31;
            this.iBalImp.ImageIndex = 14;
            this.iBalImp.Name = "iBalImp";
            this.iBalImp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBalImp_ItemClick);
            // 
            // iBalExp
            // 
            this.iBalExp.Caption = "Cân đối xuất kho";
            this.iBalExp.Id = 32;
            this.iBalExp.ImageIndex = 14;
            this.iBalExp.Name = "iBalExp";
            this.iBalExp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBalExp_ItemClick);
            // 
            // iSystem
            // 
            this.iSystem.Caption = "Thông số hệ thống";
            this.iSystem.Id = 34;
            this.iSystem.LargeImageIndex = 25;
            this.iSystem.Name = "iSystem";
            this.iSystem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSystem_ItemClick);
            // 
            // iBuyerInfo
            // 
            this.iBuyerInfo.Caption = "Thông tin bản quyền sử dụng";
            this.iBuyerInfo.Id = 35;
            this.iBuyerInfo.LargeImageIndex = 17;
            this.iBuyerInfo.Name = "iBuyerInfo";
            this.iBuyerInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBuyerInfo_ItemClick);
            // 
            // iHelp
            // 
            this.iHelp.Caption = "Hướng dẫn sử dụng nhanh";
            this.iHelp.Id = 36;
            this.iHelp.LargeImageIndex = 24;
            this.iHelp.Name = "iHelp";
            this.iHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelp_ItemClick);
            // 
            // iPassword
            // 
            this.iPassword.Caption = "Đổi mật khẩu";
            this.iPassword.Id = 38;
            this.iPassword.LargeImageIndex = 21;
            this.iPassword.Name = "iPassword";
            this.iPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPassword_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Phần mềm quản lý bán hàng miriTia Thông tin liên hệ : 0900000000, contact@ve" +
    "ndor-site.example\r\n";
            this.barStaticItem1.Id = 39;
            this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.barStaticItem1.ItemAppearance.Normal.ForeColor = System.Drawing.Color.RoyalBlue;
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // iWebsite
            // 
            this.iWebsite.Caption = "http://vendor-site.example";
            this.iWebsite.Id = 40;
            this.iWebsite.ImageIndex = 35;
            this.iWebsite.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.iWebsite.ItemAppearance.Normal.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.iWebsite.ItemAppearance.Normal.Options.UseFont = true;
            this.iWebsite.ItemAppearance.Normal.Options.UseForeColor = true;
            this.iWebsite.Name = "iWebsite";
            this.iWebsite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iWebsite_ItemClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Barcode Reader Information.png");
            this.imageCollection1.Images.SetKeyName(1, "btn_top_your_cashier.png");
            this.imageCollection1.Images.SetKeyName(2, "table.jpg");
            this.imageCollection1.Images.SetKeyName(3, "btn_top_browse_products.png");
            this.imageCollection1.Images.SetKeyName(4, "btn_top_inside_ccp.png");
            this.imageCollection1.Images.SetKeyName(5, "btn_top_product_info.png");
            this.imageCollection1.Images.SetKeyName(6, "credit-card-icon.jpg");
            this.imageCollection1.Images.SetKeyName(7, "FAQs1.jpg");
            this.imageCollection1.Images.SetKeyName(8, "stock-vector-icon-of-a-building-of-cash-desk-specially-for-your-site-16488385.jpg");
            this.imageCollection1.Images.SetKeyName(9, "supplier.png");
            this.imageCollection1.Images.SetKeyName(10, "warehouse_icon.gif");
            this.imageCollection1.Images.SetKeyName(11, "agt_family.png");
            this.imageCollection1.Images.SetKeyName(12, "icon_merchandise.gif");
            this.imageCollection1.Images.SetKeyName(13, "icon-store-small.png");
            this.imageCollection1.Images.SetKeyName(14, "tap_shopper-josh_chang-1_1_218-icon0.png");
            this.imageCollection1.Images.SetKeyName(15, "79860_14300_64_preferences_system_tools_icon.png");
            this.imageCollection1.Images.SetKeyName(16, "female-user-info-icon.png");
            this.imageCollection1.Images.SetKeyName(17, "certificate.png");
            this.imageCollection1.Images.SetKeyName(18, "Earth Download icon.png");
            this.imageCollection1.Images.SetKeyName(19, "Symbols-Info-icon.png");
            this.imageCollection1.Images.SetKeyName(20, "password.gif");
            this.imageCollection1.Images.SetKeyName(21, "password_icon_45.gif");
            this.imageCollection1.Images.SetKeyName(22, "wizard_help_128.gif");
            this.imageCollection1.Images.SetKeyName(23, "faqs.gif");
            this.imageCollection1.Images.SetKeyName(24, "help_generator_for_visual_basic_6_0_development_help_tools-7769.gif");
            this.imageCollection1.Images.SetKeyName(25, "system_software_update.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Hàng hóa";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.iSale);
            this.ribbonPageGroup1.ItemLinks.Add(this.iSaleList);
            this.ribbonPageGroup1.ItemLinks.Add(this.iReport);
            this.ribbonPageGroup1.ItemLinks.Add(this.iEndDay);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Bán lẻ hàng hóa";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.iMercDef);
            this.ribbonPageGroup2.ItemLinks.Add(this.iUnit);
            this.ribbonPageGroup2.ItemLinks.Add(this.iMercGrp);
            this.ribbonPageGroup2.ItemLinks.Add(this.iLables);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Đăng ký danh mục";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.iSupplier);
            this.ribbonPageGroup3.ItemLinks.Add(this.iStkTran);
            this.ribbonPageGroup3.ItemLinks.Add(this.iStrList);
            this.ribbonPageGroup3.ItemLinks.Add(this.iMercView);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Nhập xuất hàng hóa";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroup5,
            this.ribbonPageGroup7,
            this.ribbonPageGroup6});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Hệ thống";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.iSystem);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "System Info";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.iBuyerInfo);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "License Info";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.iPassword);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Password";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.iHelp);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Quick Help";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem1);
            this.ribbonStatusBar.ItemLinks.Add(this.iWebsite);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 520);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(863, 31);
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.xtraTabbedMdiManager1.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtraTabbedMdiManager1.MdiParent = this;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmRibbonMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 551);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IsMdiContainer = true;
            this.Name = "FrmRibbonMain";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "http://vendor-site.example";
            this.Activated += new System.EventHandler(this.FrmRibbonMain_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRibbonMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmRibbonMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem iSale;
        private DevExpress.XtraBars.BarButtonItem iSaleList;
        private DevExpress.XtraBars.BarButtonItem iEndDay;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem iMercDef;
        private DevExpress.XtraBars.BarButtonItem iUnit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem iMercGrp;
        private DevExpress.XtraBars.BarButtonItem iLables;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraBars.BarButtonItem iSupplier;
        private DevExpress.XtraBars.BarButtonItem iMercView;
        private DevExpress.XtraBars.BarButtonItem iStrList;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        private DevExpress.XtraBars.BarSubItem iReport;
        private DevExpress.XtraBars.BarButtonItem salebygrp;
        private DevExpress.XtraBars.BarButtonItem stk_history;
        private DevExpress.XtraBars.BarButtonItem mercinstock;
        private DevExpress.XtraBars.BarSubItem iStkTran;
        private DevExpress.XtraBars.BarButtonItem iFrsupp;
        private DevExpress.XtraBars.BarButtonItem iiToSupp;
        private DevExpress.XtraBars.BarButtonItem iBalImp;
        private DevExpress.XtraBars.BarButtonItem iBalExp;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.BarButtonItem impbycs;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.BarButtonItem iSystem;
        private DevExpress.XtraBars.BarButtonItem iBuyerInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem iHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem iPassword;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem iWebsite;
    }
}
