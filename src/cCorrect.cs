/*
 * Rebuilds stored stock balances and cost values for goods by replaying status-1 transactions from
 * tblTransaction. correct_all compares, per store, the totals recomputed from transactions with
 * tblStockInfo, then calls correct_merc_qty for quantity mismatches and correct_merc_averimppr for
 * value mismatches. correct_merc_averimppr deletes a goods' tblStockInfo rows and replays its
 * transactions in date and time order. For each outgoing movement it prices the quantity at the
 * running average from averimppr, writes that cost back into the transaction, and posts it through
 * cStockLib.update_stock_info. All methods share the static connection, adapter and SQL string, so
 * calls must not overlap.
 */
using DevExpress.Utils;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace miriTia
{
	internal class cCorrect
	{
		/// <summary>
		/// One connection is shared by every query here. Each Fill is followed by Close so that the
		/// connection is left closed between steps.
		/// </summary>
		public static OleDbConnection oConn = new OleDbConnection(cSystemLib.strOLEDBconn);

		/// <summary>
		/// Reassigned before each query, including inside nested calls such as averimppr, so a
		/// value held here is only valid until the next call.
		/// </summary>
		public static OleDbDataAdapter da;

		/// <summary>
		/// Holds the last SQL text built. Branches in correct_merc_averimppr overwrite it, so it
		/// must be rebuilt before each use.
		/// </summary>
		public static string sSql;

		/// <summary>
		/// Doubles single quotes so that a value can sit inside a '...' SQL literal, for example
		/// O'Neil becomes O''Neil. A null value becomes an empty literal.
		/// </summary>
		private static string sqlQuote(string value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Returns the running average unit cost of a goods in one store: (begin_amt + imp_amt -
		/// exp_amt) / (begin_qty + imp_qty - exp_qty), rounded to 2 decimals. For example,
		/// quantities 10 + 5 - 3 = 12 and amounts 100 + 60 - 36 = 124 give 10.33. It returns 0 when
		/// the net quantity is 0 or no row exists. _table is inserted into the SQL unquoted, so it
		/// must be a table name.
		/// </summary>
		public static double averimppr(string _stockid, string _goodsid, string _table)
		{
			da = new OleDbDataAdapter("select case when begin_qty + imp_qty - exp_qty <> 0 then round((begin_amt + imp_amt - exp_amt)/(begin_qty + imp_qty - exp_qty),2) else 0 end from " + _table + " WITH (NOLOCK) where id = '" + sqlQuote(_stockid) + "' and goods_id = '" + sqlQuote(_goodsid) + "'", oConn);
			DataSet dataSet = new DataSet();
			da.Fill(dataSet);
			oConn.Close();
			if (dataSet.Tables[0].Rows.Count != 0)
			{
				return cSystemLib.ObjCdbl(dataSet.Tables[0].Rows[0][0]);
			}
			return 0.0;
		}

		/// <summary>
		/// Recomputes the stock value of one goods from scratch. Its result depends on the stock
		/// rows being empty first and on transactions arriving in chronological order, because each
		/// outgoing cost is read from the balance built so far.
		/// </summary>
		public static void correct_merc_averimppr(string _mercid)
		{
			string text = string.Empty;
			sSql = "SELECT id FROM tblStore WITH (NOLOCK) WHERE Type IN('01','02') ";
			da = new OleDbDataAdapter(sSql, oConn);
			using (DataTable dataTable = new DataTable())
			{
				da.Fill(dataTable);
				oConn.Close();
				foreach (DataRow dataRow in dataTable.Rows)
				{
					text = text + dataRow[0].ToString().Trim() + "/";
				}
			}
			// Removes all balance rows of this goods, so that every update_stock_info call below
			// builds the balances up from zero.
			cSystemLib.sQlExec("DELETE FROM tblStockInfo WHERE goods_id = '" + sqlQuote(_mercid) + "'");
			WaitDialogForm waitDialogForm = new WaitDialogForm("Xin đợi một chút ....", "Đang cập nhật dữ liệu");
			// The ordering is required: averimppr reads the balance left by earlier rows, so a
			// different order would give different costs.
			sSql = "select * from tblTransaction WITH (NOLOCK) where status = 1 AND goods_id = '" + sqlQuote(_mercid) + "'  order by tran_date, tran_time";
			da = new OleDbDataAdapter(sSql, oConn);
			using (DataTable dataTable2 = new DataTable())
			{
				da.Fill(dataTable2);
				foreach (DataRow dataRow2 in dataTable2.Rows)
				{
					string transNum = dataRow2["trans_num"].ToString().Trim();
					string invoice = dataRow2["invoice"].ToString().Trim();
					string reference = dataRow2["ref"].ToString().Trim();
					string transCode = dataRow2["trans_code"].ToString().Trim();
					string goodsId = dataRow2["goods_id"].ToString().Trim();
					// Updates the wait dialog for each transaction, showing goods id and date,
					// while the replay runs.
					waitDialogForm.Caption = "Mã " + goodsId + " ngày " + string.Format("{0:dd/MM/yyyy}", dataRow2["tran_date"]);
					string expId = dataRow2["exp_id"].ToString().Trim();
					string impId = dataRow2["imp_id"].ToString().Trim();
					double qty = cSystemLib.ObjCdbl(dataRow2["qty"]);
					double amount = cSystemLib.ObjCdbl(dataRow2["amount"]);
					double vatAmt = cSystemLib.ObjCdbl(dataRow2["vat_amt"]);
					double discount = cSystemLib.ObjCdbl(dataRow2["discount"]);
					double discPc = cSystemLib.ObjCdbl(dataRow2["disc_pc"]);
					// Code 13 posts the full amount as an import, records amount / qty as the last
					// import price with disc_pc, and sets the goods' supplier to exp_id.
					if (transCode == "13")
					{
						cStockLib.update_stock_info(isImp: true, impId, goodsId, amount, qty, dataRow2["tran_date"]);
						if (cSystemLib.isExists("tblPrice", "goods_id", goodsId))
						{
							double num6 = amount / qty;
							sSql = "update tblPrice set lastimppr = ?,lastdisc = ? where goods_id = '" + sqlQuote(goodsId) + "'";
							cSystemLib.sQlExec(sSql, num6, discPc);
						}
						sSql = "update tblGoods set supp_id = '" + sqlQuote(expId) + "' where goods_id = '" + sqlQuote(goodsId) + "'";
						cSystemLib.sQlExec(sSql);
					}
					else if (transCode == "16")
					{
						cStockLib.update_stock_info(isImp: true, impId, goodsId, amount, qty, dataRow2["tran_date"]);
					}
					else if (transCode == "30")
					{
						cStockLib.update_stock_info(isImp: true, impId, goodsId, amount, qty, dataRow2["tran_date"]);
						cSystemLib.sQlExec(sSql);
						if (cSystemLib.isExists("tblPrice", "goods_id", goodsId))
						{
							double num7 = amount / qty;
							sSql = "update tblPrice set lastimppr = ?,lastdisc = ? where goods_id = '" + sqlQuote(goodsId) + "'";
							cSystemLib.sQlExec(sSql, num7, discPc);
						}
						sSql = "update tblGoods set supp_id = '" + sqlQuote(expId) + "' where goods_id = '" + sqlQuote(goodsId) + "'";
						cSystemLib.sQlExec(sSql);
					}
					else if (transCode == "11")
					{
						// Cost is the sending store's current average times qty. For example,
						// 10.33 × 4 = 41.32, and surplus becomes amount - 41.32 - discount.
						double num8 = averimppr(expId, goodsId, "tblStockInfo") * qty;
						sSql = "update tblTransaction set surplus = amount - ? -discount  where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
						cSystemLib.sQlExec(sSql, num8);
						cStockLib.update_stock_info(isImp: false, expId, goodsId, num8, qty, dataRow2["tran_date"]);
					}
					else if (transCode == "10")
					{
						double num9 = averimppr(expId, goodsId, "tblStockInfo") * qty;
						sSql = "update tblTransaction set amount = ? where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
						cSystemLib.sQlExec(sSql, num9);
						cStockLib.update_stock_info(isImp: false, expId, goodsId, num9, qty, dataRow2["tran_date"]);
						cStockLib.update_stock_info(isImp: true, impId, goodsId, num9, qty, dataRow2["tran_date"]);
					}
					else if (transCode == "50")
					{
						if (!string.IsNullOrEmpty(impId))
						{
							double num10 = averimppr(impId, goodsId, "tblStockInfo") * qty;
							sSql = "update tblTransaction set amount = ? where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
							cSystemLib.sQlExec(sSql, num10);
							cStockLib.update_stock_info(isImp: true, impId, goodsId, num10, qty, dataRow2["tran_date"]);
						}
						if (!string.IsNullOrEmpty(expId))
						{
							double num11 = averimppr(expId, goodsId, "tblStockInfo") * qty;
							sSql = "update tblTransaction set amount = ? where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
							cSystemLib.sQlExec(sSql, num11);
							cStockLib.update_stock_info(isImp: false, expId, goodsId, num11, qty, dataRow2["tran_date"]);
						}
					}
					else if (transCode == "51")
					{
						// Code 51 prices at the receiving store's average, read before this import
						// is posted.
						double num12 = averimppr(impId, goodsId, "tblStockInfo") * qty;
						sSql = "update tblTransaction set amount = ? where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
						cSystemLib.sQlExec(sSql, num12);
						cStockLib.update_stock_info(isImp: true, impId, goodsId, num12, qty, dataRow2["tran_date"]);
					}
					else if (transCode == "52")
					{
						double num13 = averimppr(expId, goodsId, "tblStockInfo") * qty;
						sSql = "update tblTransaction set amount = ? where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
						cSystemLib.sQlExec(sSql, num13);
						cStockLib.update_stock_info(isImp: false, expId, goodsId, num13, qty, dataRow2["tran_date"]);
					}
					else if (transCode == "19")
					{
						double num14 = averimppr(expId, goodsId, "tblStockInfo") * qty;
						sSql = "update tblTransaction set amount = ? where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
						cSystemLib.sQlExec(sSql, num14);
						cStockLib.update_stock_info(isImp: false, expId, goodsId, num14, qty, dataRow2["tran_date"]);
					}
					else if ("15,14".IndexOf(transCode) >= 0 && !string.IsNullOrEmpty(transCode))
					{
						double num15 = averimppr(expId, goodsId, "tblStockInfo") * qty;
						sSql = "update tblTransaction set surplus = ? where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
						cSystemLib.sQlExec(sSql, amount - num15);
						cStockLib.update_stock_info(isImp: false, expId, goodsId, num15, qty, dataRow2["tran_date"]);
					}
					else if (transCode == "12")
					{
						// Code 12 copies unit values from the transaction named in invoice and
						// scales them to this row's qty. Without an invoice, nothing is posted.
						if (!string.IsNullOrEmpty(invoice))
						{
							sSql = "select * from tblTransaction where trans_num = '" + sqlQuote(invoice) + "' and goods_id = '" + sqlQuote(goodsId) + "' ";
							da = new OleDbDataAdapter(sSql, oConn);
							using (DataTable dataTable3 = new DataTable())
							{
								da.Fill(dataTable3);
								oConn.Close();
								foreach (DataRow dataRow3 in dataTable3.Rows)
								{
									// Example: an invoice row with amount 200, qty 10, surplus 20
									// and discount 10, applied to qty 3, gives amount 60, surplus
									// 6 and discount 3. The import value is then 60 - 3 - 6 = 51.
									double num16 = cSystemLib.ObjCdbl(dataRow3["amount"]) / cSystemLib.ObjCdbl(dataRow3["qty"]);
									double num17 = cSystemLib.ObjCdbl(dataRow3["surplus"]) / cSystemLib.ObjCdbl(dataRow3["qty"]) * qty;
									double num18 = num16 * qty;
									double num19 = cSystemLib.ObjCdbl(dataRow3["disc_pc"]);
									double num20 = cSystemLib.ObjCdbl(dataRow3["discount"]) / cSystemLib.ObjCdbl(dataRow3["qty"]);
									num20 *= qty;
									string taxCode = dataRow3["tax_code"].ToString().Trim();
									sSql = "update tblTransaction set amount = ?, surplus = ?, disc_pc = ?, discount = ?, tax_code = '" + sqlQuote(taxCode) + "'  where trans_num = '" + sqlQuote(transNum) + "' and goods_id = '" + sqlQuote(goodsId) + "' ";
									cSystemLib.sQlExec(sSql, num18, num17, num19, num20);
									cStockLib.update_stock_info(isImp: true, impId, goodsId, num18 - num20 - num17, qty, dataRow2["tran_date"]);
								}
							}
						}
					}
					else if (transCode == "00")
					{
						// Code 00 works like code 11, but the subtraction is grouped as (amount -
						// discount) - cost.
						double num21 = averimppr(expId, goodsId, "tblStockInfo") * qty;
						sSql = "update tblTransaction set surplus = (amount - discount) - ? where goods_id = '" + sqlQuote(goodsId) + "' and trans_num = '" + sqlQuote(transNum) + "'";
						cSystemLib.sQlExec(sSql, num21);
						cStockLib.update_stock_info(isImp: false, expId, goodsId, num21, qty, dataRow2["tran_date"]);
					}
					else
					{
						// Codes not handled above are skipped and leave no stock movement.
						if (!(transCode == "01"))
						{
							continue;
						}
						// Code 01 copies unit values from the transaction named in ref, scaled to
						// this qty. It posts an import into exp_id at the net value (amount -
						// surplus - discount) of the referenced row.
						if (!string.IsNullOrEmpty(reference))
						{
							sSql = "select * from tblTransaction where trans_num = '" + sqlQuote(reference) + "' and goods_id = '" + sqlQuote(goodsId) + "' ";
							da = new OleDbDataAdapter(sSql, oConn);
							using (DataTable dataTable4 = new DataTable())
							{
								da.Fill(dataTable4);
								oConn.Close();
								foreach (DataRow dataRow4 in dataTable4.Rows)
								{
									double num22 = (cSystemLib.ObjCdbl(dataRow4["amount"]) - cSystemLib.ObjCdbl(dataRow4["surplus"]) - cSystemLib.ObjCdbl(dataRow4["discount"])) / cSystemLib.ObjCdbl(dataRow4["qty"]) * qty;
									double num23 = cSystemLib.ObjCdbl(dataRow4["amount"]) / cSystemLib.ObjCdbl(dataRow4["qty"]) * qty;
									double num24 = cSystemLib.ObjCdbl(dataRow4["surplus"]) / cSystemLib.ObjCdbl(dataRow4["qty"]) * qty;
									double num25 = cSystemLib.ObjCdbl(dataRow4["discount"]) / cSystemLib.ObjCdbl(dataRow4["qty"]) * qty;
									sSql = "update tblTransaction set surplus = ?, amount = ?, discount = ? where trans_num = '" + sqlQuote(transNum) + "' and goods_id = '" + sqlQuote(goodsId) + "' ";
									cSystemLib.sQlExec(sSql, num24, num23, num25);
									cStockLib.update_stock_info(isImp: true, expId, goodsId, num22, qty, dataRow2["tran_date"]);
								}
							}
						}
					}
				}
			}
			waitDialogForm.Close();
		}

		/// <summary>
		/// Resets quantity totals for one goods in every store of type 01 or 02, without touching
		/// amounts. Imports are rows whose imp_id is the store, plus code 01 rows whose exp_id is
		/// the store. Exports are all other rows whose exp_id is the store. begin_qty is set to 0,
		/// so the stored net quantity equals the transaction total.
		/// </summary>
		public static void correct_merc_qty(string _mercid)
		{
			sSql = "SELECT id FROM tblStore WHERE type IN('01','02')";
			da = new OleDbDataAdapter(sSql, oConn);
			using (DataTable dataTable = new DataTable())
			{
				da.Fill(dataTable);
				oConn.Close();
				foreach (DataRow dataRow in dataTable.Rows)
				{
					string id = dataRow["id"].ToString().Trim();
					sSql = "SELECT SUM(impqty + rtqty) AS imp_qty, SUM(expqty) AS exp_qty FROM(SELECT CASE WHEN imp_id = '" + sqlQuote(id) + "'  THEN SUM(qty)  ELSE 0 END AS impqty, CASE WHEN exp_id = '" + sqlQuote(id) + "' AND trans_code <> '01' THEN SUM(qty)  ELSE 0 END AS expqty,CASE WHEN exp_id = '" + sqlQuote(id) + "' AND trans_code = '01' THEN SUM(qty)  ELSE 0 END AS rtqty FROM  tblTransaction WHERE goods_id = '" + sqlQuote(_mercid) + "' AND Status = 1 GROUP BY imp_id, exp_id, trans_code) AS tr";
					da = new OleDbDataAdapter(sSql, oConn);
					using (DataSet dataSet = new DataSet())
					{
						da.Fill(dataSet);
						// An aggregate without GROUP BY returns one row even when no transactions
						// match.
						if (dataSet.Tables[0].Rows.Count > 0)
						{
							double num = cSystemLib.ObjCdbl(dataSet.Tables[0].Rows[0]["imp_qty"]);
							double num2 = cSystemLib.ObjCdbl(dataSet.Tables[0].Rows[0]["exp_qty"]);
							// Only existing tblStockInfo rows change. A store with no row for this
							// goods stays without one.
							sSql = "UPDATE tblStockInfo SET begin_qty = 0, imp_qty = ?, exp_qty = ? WHERE goods_id = '" + sqlQuote(_mercid) + "' AND id = '" + sqlQuote(id) + "'";
							cSystemLib.sQlExec(sSql, num, num2);
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks each store id returned by cStockLib.stock_id(), a comma-separated list, and
		/// repairs goods whose stored totals disagree with the transactions. A goods can be
		/// repaired again for later stores, and correct_merc_qty updates all 01 and 02 stores, not
		/// only the current one.
		/// </summary>
		public static void correct_all()
		{
			string[] stockIds = cStockLib.stock_id().Split(',');
			for (int i = 0; i < stockIds.Length; i++)
			{
				string stockId = sqlQuote(stockIds[i]);
				// Lists goods whose net quantity from transactions (imports + code 01 returns -
				// other exports) differs from begin_qty + imp_qty - exp_qty in tblStockInfo. Goods
				// missing from tblStockInfo, tblGoods or tblPrice are dropped by the inner joins.
				sSql = "SELECT lst.goods_id,gs.barcode,gs.full_name ,pr.rtprice , \r\n                end_qty , lastqty , end_qty - lastqty \r\n                FROM (SELECT inf.goods_id, inf.end_qty, stk.begin_qty + stk.imp_qty - stk.exp_qty AS lastqty \r\n                FROM (SELECT goods_id, SUM(impqty) + SUM(rtqty) - SUM(expqty) AS end_qty FROM(SELECT goods_id, \r\n                CASE WHEN imp_id = '" + stockId + "' THEN SUM(qty)  ELSE 0 END AS impqty,CASE WHEN exp_id = '" + stockId + "' AND trans_code <> '01' THEN SUM(qty)  ELSE 0 END AS expqty, CASE WHEN exp_id = '" + stockId + "' AND trans_code = '01' THEN SUM(qty)  ELSE 0 END AS rtqty FROM  tblTransaction WHERE Status = 1\r\n                GROUP BY imp_id, exp_id, trans_code, goods_id) AS tr\r\n                GROUP BY tr.goods_id) AS inf\r\n                INNER JOIN (SELECT * FROM tblStockInfo WHERE id = '" + stockId + "') AS stk ON stk.goods_id = inf.goods_id) AS lst INNER JOIN  tblGoods AS gs ON lst.goods_id = gs.goods_id\r\n                INNER JOIN  tblPrice AS pr ON gs.goods_id = pr.goods_id\r\n                WHERE lst.end_qty - lastqty <> 0";
				da = new OleDbDataAdapter(sSql, oConn);
				using (DataTable dataTable = new DataTable())
				{
					da.Fill(dataTable);
					foreach (DataRow dataRow in dataTable.Rows)
					{
						string goodsId = dataRow["goods_id"].ToString();
						correct_merc_qty(goodsId);
					}
				}
				// Lists goods whose value from transactions differs from the stored value by more
				// than 1000 after rounding. For example, a gap of 999.6 rounds to 1000 and is
				// skipped, while 1000.6 rounds to 1001 and is repaired. Sales (codes 00 and 11)
				// and code 01 rows count amount - surplus - discount, and other rows count amount
				// - surplus.
				sSql = "SELECT lst.goods_id,gs.barcode,gs.full_name ,pr.rtprice , \r\n                end_amt , lastamt , end_amt - lastamt\r\n                FROM (SELECT inf.goods_id, inf.end_amt, stk.begin_amt + stk.imp_amt - stk.exp_amt AS lastamt\r\n                FROM (SELECT goods_id, SUM(impamt) - SUM(expamt) - SUM(saleamt) + SUM(rtamt)  AS end_amt FROM(SELECT goods_id, \r\n                CASE WHEN imp_id = '" + stockId + "' THEN SUM(amount - surplus)  ELSE 0 END AS impamt, CASE WHEN exp_id = '" + stockId + "' AND (trans_code <> '01' AND trans_code <> '00' AND trans_code <> '11') THEN SUM(amount - surplus)  ELSE 0 END AS expamt,CASE WHEN exp_id = '" + stockId + "' AND trans_code = '01' THEN SUM(amount - surplus - discount)  ELSE 0 END AS rtamt,CASE WHEN exp_id = '" + stockId + "' AND (trans_code = '00' OR trans_code = '11') THEN SUM(amount - surplus - discount)  ELSE 0 END AS saleamt FROM tblTransaction WHERE Status = 1 \r\n                GROUP BY imp_id, exp_id, trans_code, goods_id) AS tr\r\n                GROUP BY tr.goods_id) AS inf\r\n                INNER JOIN (SELECT * FROM tblStockInfo WHERE id = '" + stockId + "') AS stk ON stk.goods_id = inf.goods_id) AS lst INNER JOIN  tblGoods AS gs ON lst.goods_id = gs.goods_id INNER JOIN  tblPrice AS pr ON gs.goods_id = pr.goods_id\r\n                WHERE lst.end_amt - lastamt <> 0 AND ROUND(ABS(lst.end_amt - lastamt), 0) > 1000";
				da = new OleDbDataAdapter(sSql, oConn);
				using (DataTable dataTable2 = new DataTable())
				{
					da.Fill(dataTable2);
					foreach (DataRow dataRow2 in dataTable2.Rows)
					{
						string goodsId = dataRow2["goods_id"].ToString();
						// A full replay rebuilds this goods' balances in all stores, not only in
						// stockId.
						correct_merc_averimppr(goodsId);
					}
				}
			}
		}
	}
}
