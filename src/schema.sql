-- miriTia database (SQLite dialect), run by Program.Main at every start.
CREATE TABLE IF NOT EXISTS tblStore (id TEXT PRIMARY KEY, name TEXT, type TEXT, address TEXT, phone TEXT, status INTEGER DEFAULT 1);
CREATE TABLE IF NOT EXISTS tblGoods (goods_id TEXT PRIMARY KEY, barcode TEXT, full_name TEXT, unit_id TEXT, grp_id TEXT, supp_id TEXT, status INTEGER DEFAULT 1);
CREATE TABLE IF NOT EXISTS tblPrice (goods_id TEXT PRIMARY KEY, rtprice FLOAT DEFAULT 0, lastimppr FLOAT DEFAULT 0, lastdisc FLOAT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tblUnit (id TEXT PRIMARY KEY, name TEXT, status INTEGER DEFAULT 1);
CREATE TABLE IF NOT EXISTS tblGoodsGrp (id TEXT PRIMARY KEY, name TEXT, status INTEGER DEFAULT 1);
CREATE TABLE IF NOT EXISTS tblStockInfo (id TEXT, goods_id TEXT, begin_qty FLOAT DEFAULT 0, imp_qty FLOAT DEFAULT 0, exp_qty FLOAT DEFAULT 0,
  begin_amt FLOAT DEFAULT 0, imp_amt FLOAT DEFAULT 0, exp_amt FLOAT DEFAULT 0, tran_date DATETIME, PRIMARY KEY (id, goods_id));
CREATE TABLE IF NOT EXISTS tblTransaction (trans_num TEXT, goods_id TEXT, trans_code TEXT, tran_date DATETIME, tran_time TEXT, exp_id TEXT, imp_id TEXT,
  invoice TEXT, ref TEXT, qty FLOAT DEFAULT 0, amount FLOAT DEFAULT 0, vat_amt FLOAT DEFAULT 0, discount FLOAT DEFAULT 0, disc_pc FLOAT DEFAULT 0,
  surplus FLOAT DEFAULT 0, carddisc_amt FLOAT DEFAULT 0, tax_code TEXT, status INTEGER DEFAULT 1);
CREATE TABLE IF NOT EXISTS tblLabelPrn (Pos_id INTEGER, goods_id TEXT, shortname TEXT, fullname TEXT, grp_id TEXT, supp_id TEXT, rtprice FLOAT DEFAULT 0,
  remark TEXT, user_id INTEGER, timeinput DATETIME);
CREATE TABLE IF NOT EXISTS STK_GL (id TEXT, goods_id TEXT, grp_id TEXT, full_name TEXT, user_id INTEGER,
  tend_qty FLOAT DEFAULT 0, tend_amt FLOAT DEFAULT 0, timp_qty FLOAT DEFAULT 0, timp_amt FLOAT DEFAULT 0, texp_qty FLOAT DEFAULT 0, texp_amt FLOAT DEFAULT 0,
  beg_qty FLOAT DEFAULT 0, beg_amt FLOAT DEFAULT 0, end_qty FLOAT DEFAULT 0, end_amt FLOAT DEFAULT 0,
  frsupp_qty FLOAT DEFAULT 0, frsupp_amt FLOAT DEFAULT 0, frdealer_qty FLOAT DEFAULT 0, frdealer_amt FLOAT DEFAULT 0,
  frstk_qty FLOAT DEFAULT 0, frstk_amt FLOAT DEFAULT 0, frwstk_qty FLOAT DEFAULT 0, frwstk_amt FLOAT DEFAULT 0, rb_qty FLOAT DEFAULT 0, rb_amt FLOAT DEFAULT 0,
  tosupp_qty FLOAT DEFAULT 0, tosupp_amt FLOAT DEFAULT 0, todealer_qty FLOAT DEFAULT 0, todealer_amt FLOAT DEFAULT 0, tostk_qty FLOAT DEFAULT 0, tostk_amt FLOAT DEFAULT 0,
  towstk_qty FLOAT DEFAULT 0, towstk_amt FLOAT DEFAULT 0, toowner_qty FLOAT DEFAULT 0, toowner_amt FLOAT DEFAULT 0, rt_qty FLOAT DEFAULT 0, rt_amt FLOAT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tblUser (user_id INTEGER PRIMARY KEY, user_name TEXT, password TEXT);
CREATE TABLE IF NOT EXISTS tblSysVar (var_id TEXT PRIMARY KEY, var_value TEXT, remark TEXT);

INSERT OR IGNORE INTO tblUser (user_id, user_name, password) VALUES (1, 'admin', '');
INSERT OR IGNORE INTO tblStore (id, name, type) VALUES ('01', 'Cửa hàng', '01');
INSERT OR IGNORE INTO tblStore (id, name, type) VALUES ('02', 'Kho', '02');
INSERT OR IGNORE INTO tblSysVar (var_id, var_value, remark) VALUES ('m_labeltitle', 'miriTia', 'Tên cửa hàng in trên nhãn');
INSERT OR IGNORE INTO tblSysVar (var_id, var_value, remark) VALUES ('m_storeid', '01', 'Cửa hàng bán lẻ');
INSERT OR IGNORE INTO tblSysVar (var_id, var_value, remark) VALUES ('m_buyername', 'Cửa hàng miriTia', 'Tên người mua bản quyền');
INSERT OR IGNORE INTO tblSysVar (var_id, var_value, remark) VALUES ('m_buyeraddress', 'Hà Nội', 'Địa chỉ người mua bản quyền');
INSERT OR IGNORE INTO tblSysVar (var_id, var_value, remark) VALUES ('m_buyerphone', '0900000000', 'Điện thoại người mua bản quyền');
