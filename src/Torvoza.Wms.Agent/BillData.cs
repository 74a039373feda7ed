using System.Data;
using Torvoza.Common;
using Torvoza.Core;

namespace Torvoza.Wms.Agent
{
    /// <summary>
    /// The instructions of the four types share the table Bill (BillType 1 delivery plan, 2 sorting
    /// bill, 3 transfer-out bill, 4 supplier bill); each type lists them under its own column names.
    /// Quantities are stored one row a size and shown as the columns S1..Sn.
    /// </summary>
    internal static class BillData
    {
        internal const string From = " FROM Bill b LEFT JOIN Warehouse w ON w.Warehouse_No = b.Warehouse_No"
            + " LEFT JOIN Warehouse r ON r.Warehouse_No = b.ReceiveWarehouse_No"
            + " LEFT JOIN Customer c ON c.Customer_ID = b.Customer_ID LEFT JOIN Supply s ON s.Supply_No = b.Supply_No";

        /// <summary>The columns of each type, by BillType.</summary>
        internal static readonly string[] Columns =
        {
            null,
            "b.BillID AS DeliveryAdviceID, b.Manual_ID, b.BillDate AS DeliveryAdviceDate, b.Warehouse_No, w.Warehouse_Na, b.Customer_ID, c.Abbrev, c.Customer_Na,"
                + " b.ReceiveWarehouse_No, r.Warehouse_Na AS ReceiveWarehouse_Na, b.Supply_No, s.Supply_Na, s.Supply_Abv",
            "b.BillID AS SortingID, b.Manual_ID, b.Warehouse_No, w.Warehouse_Na, b.BillDate AS Sorting_Date, b.Customer_ID, c.Abbrev, c.Customer_Na",
            "b.BillID AS ApplyoutID, b.Manual_ID, b.Warehouse_No AS ToutWarehouse_no, w.Warehouse_Na AS ToutWarehouse_na,"
                + " b.ReceiveWarehouse_No AS TinWarehouse_no, r.Warehouse_Na AS TinWarehouse_na, b.BillDate AS Esti_Date, b.Mode",
            "b.BillID AS PuReNoticeID, b.Manual_ID, b.BillDate AS Esti_Date, b.Warehouse_No AS Warehouse_no, w.Warehouse_Na,"
                + " b.Supply_No, s.Supply_Na, s.Supply_Abv, b.PriceType, b.ReceiptMode"
        };

        /// <summary>The counterpart of each type: the customer, the receiving warehouse or the supplier.</summary>
        internal static readonly string[] CounterpartColumns = { null, "b.Customer_ID", "b.Customer_ID", "b.ReceiveWarehouse_No", "b.Supply_No" };

        /// <summary>A bill of the type: its header, its goods and its detail, keyed by strKey (the goods number).</summary>
        internal static DataSet SelectBill(int billType, string strBillID, string strHeader, string strGoods, string strDetail, string strKey)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(DbHelper.Query(strHeader, "SELECT " + Columns[billType] + From + " WHERE b.BillType = @p0 AND b.BillID = @p1", billType, strBillID));
            AddGoodsTables(ds, strBillID, strGoods, strDetail, strKey);
            return ds;
        }

        internal static void AddGoodsTables(DataSet ds, string strBillID, string strGoods, string strDetail, string strKey)
        {
            ds.Tables.Add(DbHelper.Query(strGoods, "SELECT d.Goods_No AS " + strKey + ", d.Goods_No, g.Goods_Name, SUM(d.Qty) AS Quantity"
                + " FROM BillDetail d LEFT JOIN Goods g ON g.Goods_No = d.Goods_No WHERE d.BillID = @p0"
                + " GROUP BY d.Goods_No, g.Goods_Name ORDER BY d.Goods_No", strBillID));
            ds.Tables.Add(Pivot(DbHelper.Query(strDetail, "SELECT d.Goods_No AS " + strKey + ", d.Goods_No, d.SizeNo, d.Qty"
                + " FROM BillDetail d WHERE d.BillID = @p0 ORDER BY d.Goods_No", strBillID), strDetail, strKey, "Goods_No"));
        }

        /// <summary>
        /// Turns rows of (keys, SizeNo, Qty), ordered by the keys, into one row a key with the
        /// quantities of its sizes in S1..Sn.
        /// </summary>
        internal static DataTable Pivot(DataTable dtRows, string strTableName, params string[] keys)
        {
            int maxSizeCount = CacheManager.MaxSizeCount;
            DataTable dt = new DataTable(strTableName);
            foreach (string strKey in keys) dt.Columns.Add(strKey, typeof(string));
            for (int j = 1; j <= maxSizeCount; j++) dt.Columns.Add("S" + j, typeof(int));

            DataRow drLast = null;
            foreach (DataRow dr in dtRows.Rows)
            {
                bool bSameKeys = drLast != null;
                foreach (string strKey in keys)
                {
                    bSameKeys &= drLast != null && (string)drLast[strKey] == ConvertService.ConvertToString(dr[strKey]);
                }
                if (!bSameKeys)
                {
                    drLast = dt.NewRow();
                    foreach (string strKey in keys) drLast[strKey] = ConvertService.ConvertToString(dr[strKey]);
                    dt.Rows.Add(drLast);
                }
                string strSize = "S" + ConvertService.ConvertToInt(dr["SizeNo"]);
                drLast[strSize] = ConvertService.ConvertToInt(drLast[strSize]) + ConvertService.ConvertToInt(dr["Qty"]);
            }
            return dt;
        }

        /// <summary>The boxes of a bill: BoxNo, Manual_ID, Quantity (the sum of its sizes) and Weight.</summary>
        internal static DataTable SelectBoxes(string strBillID, object billType)
        {
            return DbHelper.Query("Boxes", "SELECT x.BoxNo, x.Manual_ID, SUM(bd.Qty) AS Quantity, x.Weight FROM Box x"
                + " JOIN Bill b ON b.BillID = x.BillID LEFT JOIN BoxDetail bd ON bd.BoxNo = x.BoxNo"
                + " WHERE x.BillID = @p0 AND (@p1 IS NULL OR b.BillType = @p1)"
                + " GROUP BY x.BoxNo, x.Manual_ID, x.Weight ORDER BY x.BoxNo", strBillID, billType);
        }
    }
}
