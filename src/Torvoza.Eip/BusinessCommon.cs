/*
 * Static helpers for the bill forms: lookup tables and SelectControl setup over DbHelper queries,
 * row filters on loaded tables, and bill checks that return true or show a message and return
 * false. GetDifferentBetweenBill and CheckStock both work on size columns S1 to Sn, adding the
 * sizes of matching detail rows per goods. Every database read opens and closes its own
 * connection; the log write runs in a transaction of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Torvoza.Common;
using Torvoza.Controls;
using Torvoza.Core;

namespace Torvoza.Eip
{
    /// <summary>The business rules and lookups that the bill forms share.</summary>
    public static class BusinessCommon
    {
        #region Messages and log

        public static void ShowMessage(string strText, string strCaption)
        {
            // An empty caption is replaced by the translated default caption.
            XtraMessageBox.Show(strText, strCaption == "" ? LanguageManager.GetLanguage("", "", "提示") : strCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>Writes one row of the operation log, for the current user at the database's time.</summary>
        public static void RecordOperateLogData(int logType, string strFileName, string strModuleName, string strOperate, string strBillID, string strRemark)
        {
            // The time comes from SQLite's datetime('now', 'localtime') and the user from
            // GlobalObject.UserID, bound as @p6; a null user is written as NULL.
            DbHelper.InTransaction(conn => DbHelper.Execute(conn,
                "INSERT INTO OperateLog (LogType, FileName, ModuleName, Operate, BillID, Remark, UserID, LogTime) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, datetime('now', 'localtime'))",
                logType, strFileName, strModuleName, strOperate, strBillID, strRemark, GlobalObject.UserID));
        }

        #endregion

        #region Lists and selectors

        /// <summary>The warehouses; with bOnlyInUse, those not stopped.</summary>
        public static DataTable GetWarehouseList(string strUserID, bool bOnlyInUse)
        {
            // When bOnlyInUse is false, @p0 = 0 holds and every warehouse is listed; when true,
            // only rows with IsStop = 0.
            return DbHelper.Query("Warehouse", "SELECT Warehouse_No, Warehouse_Na FROM Warehouse WHERE @p0 = 0 OR IsStop = 0 ORDER BY Warehouse_No", bOnlyInUse);
        }

        public static DataTable GetCustomerList(string strUserID, bool bOnlyInUse)
        {
            return DbHelper.Query("Customer", "SELECT Customer_ID, Abbrev, Customer_Na FROM Customer WHERE @p0 = 0 OR IsStop = 0 ORDER BY Customer_ID", bOnlyInUse);
        }

        public static DataTable GetSupplierList(string strUserID, bool bOnlyInUse)
        {
            return DbHelper.Query("Supply", "SELECT Supply_No, Supply_Na, Supply_Abv FROM Supply WHERE @p0 = 0 OR IsStop = 0 ORDER BY Supply_No", bOnlyInUse);
        }

        /// <summary>Sets the selector up on the warehouses given, or on those loaded when none are given.</summary>
        public static void InitSelectWarehouse(string strUserID, bool bOnlyInUse, string strFilter, SelectControl selectControl, DataTable dtWarehouse)
        {
            // A table passed in is used as it is, and the database is not queried.
            InitSelect(selectControl, dtWarehouse ?? GetWarehouseList(strUserID, bOnlyInUse), strFilter, "Warehouse_No", "Warehouse_Na");
        }

        public static void InitSelectCustomer(string strUserID, bool bOnlyInUse, string strFilter, SelectControl selectControl, DataTable dtCustomer)
        {
            // Customers show their Abbrev, not their full name, after the separator.
            InitSelect(selectControl, dtCustomer ?? GetCustomerList(strUserID, bOnlyInUse), strFilter, "Customer_ID", "Abbrev");
        }

        public static void InitSelectSupplier(string strUserID, bool bOnlyInUse, string strFilter, SelectControl selectControl, DataTable dtSupplier)
        {
            InitSelect(selectControl, dtSupplier ?? GetSupplierList(strUserID, bOnlyInUse), strFilter, "Supply_No", "Supply_Abv");
        }

        private static void InitSelect(SelectControl selectControl, DataTable dt, string strFilter, string strValueMember, string strDisplayMember)
        {
            // A filter gives the control a new table, copied from a DataView with that filter and
            // keeping the source table's name, so the source table itself stays unfiltered.
            selectControl.DataSource = string.IsNullOrEmpty(strFilter) ? dt : new DataView(dt, strFilter, "", DataViewRowState.CurrentRows).ToTable(dt.TableName);
            selectControl.ValueMember = strValueMember;
            selectControl.DisplayMember = strDisplayMember;
        }

        /// <summary>Shows only the rows of the table whose field has the value; no field shows them all.</summary>
        public static void AddFilter(string strFieldName, string strValue, DataTable dt)
        {
            if (dt == null) return;
            // The value is compared as a quoted string with quotes doubled: field "Goods_No" and
            // value "O'K" give [Goods_No] = 'O''K'. Only the DefaultView is filtered; the table's
            // rows stay.
            dt.DefaultView.RowFilter = strFieldName == "" ? "" : "[" + strFieldName + "] = '" + strValue.Replace("'", "''") + "'";
        }

        #endregion

        #region Bill rules

        /// <summary>False, with a message, when the bill date is not after the customer's account (closing) date.</summary>
        public static bool IsBillMaxCustomerAccountDate(DateTime billDate, string strCustomerID)
        {
            object accountDate = DbHelper.ExecuteScalar("SELECT AccountDate FROM Customer WHERE Customer_ID = @p0", strCustomerID);
            // A customer with no account date, or no such customer, passes.
            if (accountDate == null || accountDate == DBNull.Value) return true;
            DateTime dtAccount = Convert.ToDateTime(accountDate);
            // Only the date parts are compared, so a bill on the closing day itself fails.
            if (billDate.Date > dtAccount.Date) return true;
            ShowMessage(LanguageManager.GetLanguage("", "", "单据日期必须大于客户结账日期") + " " + dtAccount.ToString("yyyy-MM-dd") + "！", "");
            return false;
        }

        /// <summary>Adds a Quantity column that sums the size columns S1..Sn, unless there is one.</summary>
        public static void BillDetailTableAppendQtyColumn(DataTable dtDetail, int maxSizeCount)
        {
            if (dtDetail.Columns.Contains("Quantity")) return;
            StringBuilder sbExpression = new StringBuilder();
            // For maxSizeCount 3 the expression is ISNULL(S1, 0) + ISNULL(S2, 0) + ISNULL(S3, 0),
            // so an empty size counts as zero.
            for (int j = 1; j <= maxSizeCount; j++)
            {
                if (j > 1) sbExpression.Append(" + ");
                sbExpression.Append("ISNULL(S" + j + ", 0)");
            }
            // As an expression column, Quantity is computed by the DataTable and follows edits to
            // the sizes.
            dtDetail.Columns.Add("Quantity", typeof(int), sbExpression.ToString());
        }

        /// <summary>
        /// Compares two bills, each a DataSet whose second table is its goods and whose third is its
        /// detail with the sizes S1..Sn: for each goods the origin (planned) quantity, the current
        /// (boxed) quantity and DifferentQty, the current less the origin.
        /// </summary>
        public static DataTable GetDifferentBetweenBill(DataSet dsOrigin, DataSet dsCurrent, int maxSizeCount, string strKey)
        {
            DataTable dtDiff = new DataTable("Different");
            // The key column holds strings; AddBillQuantity converts each detail key to text to
            // find its row.
            dtDiff.Columns.Add(strKey, typeof(string));
            dtDiff.Columns.Add("Goods_No", typeof(string));
            dtDiff.Columns.Add("Goods_Name", typeof(string));
            dtDiff.Columns.Add("OriginQty", typeof(int));
            dtDiff.Columns.Add("CurrentQty", typeof(int));
            dtDiff.Columns.Add("DifferentQty", typeof(int));
            // The primary key lets Rows.Find look up a goods by key.
            dtDiff.PrimaryKey = new[] { dtDiff.Columns[strKey] };

            // Origin first, then current; both add into the same rows, so a goods in only one bill
            // keeps 0 for the other.
            AddBillQuantity(dtDiff, dsOrigin, maxSizeCount, strKey, "OriginQty");
            AddBillQuantity(dtDiff, dsCurrent, maxSizeCount, strKey, "CurrentQty");
            foreach (DataRow dr in dtDiff.Rows)
            {
                // Origin 10 and current 7 give -3; a goods only in the current bill, with 4, gives
                // 4.
                dr["DifferentQty"] = (int)dr["CurrentQty"] - (int)dr["OriginQty"];
            }
            return dtDiff;
        }

        private static void AddBillQuantity(DataTable dtDiff, DataSet dsBill, int maxSizeCount, string strKey, string strQtyColumn)
        {
            // The third table is read for sizes and the second for names, by position, not by
            // name.
            foreach (DataRow drDetail in dsBill.Tables[2].Rows)
            {
                string strID = ConvertService.ConvertToString(drDetail[strKey]);
                DataRow dr = dtDiff.Rows.Find(strID);
                if (dr == null)
                {
                    // A new row starts both totals at 0 so that the additions below and the later
                    // subtraction never meet DBNull.
                    dr = dtDiff.NewRow();
                    dr[strKey] = strID;
                    dr["OriginQty"] = 0;
                    dr["CurrentQty"] = 0;
                    // The goods table is searched for the name; the last matching row wins, and
                    // with no match Goods_No and Goods_Name stay null.
                    foreach (DataRow drGoods in dsBill.Tables[1].Rows)
                    {
                        if (ConvertService.ConvertToString(drGoods[strKey]) != strID) continue;
                        dr["Goods_No"] = drGoods["Goods_No"];
                        dr["Goods_Name"] = drGoods["Goods_Name"];
                    }
                    dtDiff.Rows.Add(dr);
                }
                for (int j = 1; j <= maxSizeCount; j++)
                {
                    // Each size goes through ConvertToInt, so an empty or non-numeric size adds 0:
                    // sizes 2, empty and 3 add 5.
                    dr[strQtyColumn] = (int)dr[strQtyColumn] + ConvertService.ConvertToInt(drDetail["S" + j]);
                }
            }
        }

        #endregion

        #region Warehouse and stock

        public static bool WarehouseIsCheckStock(string strWarehouseNo)
        {
            // Only a stored 1 means the stock is checked; a missing warehouse or empty value gives
            // 0 and false.
            return ConvertService.ConvertToInt(DbHelper.ExecuteScalar("SELECT IsCheckStock FROM Warehouse WHERE Warehouse_No = @p0", strWarehouseNo)) == 1;
        }

        /// <summary>The warehouse's value of an option, "" when it has none.</summary>
        public static string GetWarehouseOption(string strOptionName, string strWarehouseNo)
        {
            // A missing row returns null, which ConvertToString turns into "".
            return ConvertService.ConvertToString(DbHelper.ExecuteScalar(
                "SELECT OptionValue FROM WarehouseOption WHERE Warehouse_No = @p0 AND OptionName = @p1", strWarehouseNo, strOptionName));
        }

        /// <summary>The goods of a bill as the stock queries take them: one Goods_No a row.</summary>
        public static DataTable ConvertBillGoodsTableParamater(DataTable dtBillGoods)
        {
            DataTable dtGoods = new DataTable("Goods");
            dtGoods.Columns.Add("Goods_No", typeof(string));
            HashSet<string> goodsNos = new HashSet<string>();
            foreach (DataRow dr in dtBillGoods.Rows)
            {
                string strGoodsNo = ConvertService.ConvertToString(dr["Goods_No"]);
                // HashSet.Add is false for a repeat, so each Goods_No appears once, in the order
                // first met; an empty or null one is kept once as "".
                if (goodsNos.Add(strGoodsNo)) dtGoods.Rows.Add(strGoodsNo);
            }
            return dtGoods;
        }

        #endregion
    }

    public static class BusinessControlComm
    {
        /// <summary>
        /// False, with a message naming each goods and size that is short and by how much, when the
        /// bill's detail needs more than the stock. bAllowNegative lets stock go below zero;
        /// bNoMessage keeps the message back.
        /// </summary>
        public static bool CheckStock(DataTable dtStock, DataTable dtGoods, DataTable dtDetail, string strColumnName,
            bool bAllowNegative, bool bNoMessage, string strWarehouseNo)
        {
            // Allowing negative stock skips every check and shows nothing.
            if (bAllowNegative) return true;
            int maxSizeCount = CacheManager.MaxSizeCount;
            Dictionary<string, int[]> need = new Dictionary<string, int[]>();
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (DataRow drDetail in dtDetail.Rows)
            {
                foreach (DataRow drGoods in dtGoods.Rows)
                {
                    // Object Equals compares the boxed values, so the key columns of the goods and
                    // detail tables must hold the same type for rows to match.
                    if (!Equals(drGoods[strColumnName], drDetail[strColumnName])) continue;
                    string strGoodsNo = ConvertService.ConvertToString(drGoods["Goods_No"]);
                    // Index 0 is unused, so need[goods][j] is the demand for size j.
                    if (!need.ContainsKey(strGoodsNo)) need[strGoodsNo] = new int[maxSizeCount + 1];
                    names[strGoodsNo] = ConvertService.ConvertToString(drGoods["Goods_Name"]);
                    // Detail rows of the same goods, even under different keys, add into one
                    // Goods_No total.
                    for (int j = 1; j <= maxSizeCount; j++) need[strGoodsNo][j] += ConvertService.ConvertToInt(drDetail["S" + j]);
                }
            }

            StringBuilder sbShort = new StringBuilder();
            foreach (KeyValuePair<string, int[]> pair in need)
            {
                DataRow drStock = null;
                foreach (DataRow dr in dtStock.Rows)
                {
                    // The last stock row of a goods is used; a goods with no stock row counts as
                    // zero stock.
                    if (ConvertService.ConvertToString(dr["Goods_No"]) == pair.Key) drStock = dr;
                }
                for (int j = 1; j <= maxSizeCount; j++)
                {
                    // A need of 5 in S2 against stock 3 gives 2 short; each size stands alone, so
                    // a surplus in one size does not cover another.
                    int shortQty = pair.Value[j] - (drStock == null ? 0 : ConvertService.ConvertToInt(drStock["S" + j]));
                    if (shortQty > 0)
                    {
                        sbShort.AppendLine(pair.Key + " " + names[pair.Key] + " S" + j + " " + LanguageManager.GetLanguage("", "", "缺") + " " + shortQty);
                    }
                }
            }
            // Nothing short means the check passes; bNoMessage only hides the message and still
            // returns false below.
            if (sbShort.Length == 0) return true;
            if (!bNoMessage)
            {
                // The warehouse number is used only in this message.
                BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "仓库") + " " + strWarehouseNo + " "
                    + LanguageManager.GetLanguage("", "", "库存不足：") + Environment.NewLine + sbShort, "");
            }
            return false;
        }
    }
}
