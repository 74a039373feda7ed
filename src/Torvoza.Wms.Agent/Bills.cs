using System.Data;
using Torvoza.Common;
using Torvoza.Core;

namespace Torvoza.Wms.Agent
{
    public static class WMS_DeliveryAdvice
    {
        /// <summary>The delivery plan's header, table WMS_DeliveryAdvice.</summary>
        public static DataSet SelectByID(string strDeliveryAdviceID)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(DbHelper.Query("WMS_DeliveryAdvice", "SELECT " + BillData.Columns[1] + BillData.From
                + " WHERE b.BillType = 1 AND b.BillID = @p0", strDeliveryAdviceID));
            return ds;
        }

        /// <summary>The plan's GoodsTable and DetailTable (S1..Sn), keyed by ID, the goods number.</summary>
        public static DataSet SelectBillDetailData(string strDeliveryAdviceID)
        {
            DataSet ds = new DataSet();
            BillData.AddGoodsTables(ds, strDeliveryAdviceID, "GoodsTable", "DetailTable", "ID");
            return ds;
        }

        /// <summary>BoxDetail: each goods of each box of the instruction, with its sizes S1..Sn.</summary>
        public static DataSet SelectBoxDetailByID(string strBillID)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(BillData.Pivot(DbHelper.Query("BoxDetail", "SELECT x.BoxNo, bd.Goods_No, g.Goods_Name, bd.SizeNo, bd.Qty"
                + " FROM Box x JOIN BoxDetail bd ON bd.BoxNo = x.BoxNo LEFT JOIN Goods g ON g.Goods_No = bd.Goods_No"
                + " WHERE x.BillID = @p0 ORDER BY x.BoxNo, bd.Goods_No", strBillID), "BoxDetail", "BoxNo", "Goods_No", "Goods_Name"));
            return ds;
        }

        /// <summary>What a delivery of the instruction edits: its Boxes, to be scanned, and its FreightInfo.</summary>
        public static DataSet SelectForDeliveryByID(string strBillID)
        {
            DataSet ds = new DataSet();
            DataTable dtBoxes = BillData.SelectBoxes(strBillID, null);
            dtBoxes.Columns.Add("CheckBoxNo", typeof(string));
            ds.Tables.Add(dtBoxes);
            ds.Tables.Add(DbHelper.Query("FreightInfo", "SELECT * FROM FreightInfo WHERE DeliveryAdviceID = @p0", strBillID));
            return ds;
        }
    }

    public static class Sorting
    {
        /// <summary>The sorting bill: tables Sorting, SortingGoods and SortingDetail, keyed by SortingGoodsID.</summary>
        public static DataSet SelectByID(string strSortingID)
        {
            return BillData.SelectBill(2, strSortingID, "Sorting", "SortingGoods", "SortingDetail", "SortingGoodsID");
        }
    }

    public static class ApplyOut
    {
        /// <summary>The transfer-out bill: tables ApplyOut, ApplyOutGoods and ApplyOutDetail, keyed by ApplyOutGoodsID.</summary>
        public static DataSet SelectByID(string strApplyOutID)
        {
            return BillData.SelectBill(3, strApplyOutID, "ApplyOut", "ApplyOutGoods", "ApplyOutDetail", "ApplyOutGoodsID");
        }
    }

    public static class WarePuRenotice
    {
        /// <summary>The supplier bill: tables PuRenotice, PuRenoticeGoods and PuRenoticeDetail, keyed by PuRenoticeGoodsID.</summary>
        public static DataSet SelectByID(string strPuRenoticeID)
        {
            return BillData.SelectBill(4, strPuRenoticeID, "PuRenotice", "PuRenoticeGoods", "PuRenoticeDetail", "PuRenoticeGoodsID");
        }
    }

    public static class WMS_Delivery
    {
        /// <summary>
        /// Table 0: the open instructions of the type in the warehouse, of the counterpart when one is
        /// given. bOnlyUnstarted lists only those that nothing has been shipped from; otherwise
        /// partly shipped ones are listed too. Shipped ones never are.
        /// </summary>
        public static DataSet SelectByID(string strType, string strWarehouseNo, string strCounterpart, bool bOnlyUnstarted)
        {
            int billType = ConvertService.ConvertToInt(strType);
            DataSet ds = new DataSet();
            if (billType < 1 || billType > 4)
            {
                ds.Tables.Add(new DataTable("Bill"));
                return ds;
            }
            ds.Tables.Add(DbHelper.Query("Bill", "SELECT " + BillData.Columns[billType] + BillData.From
                + " WHERE b.BillType = @p0 AND b.Warehouse_No = @p1 AND (@p2 = '' OR " + BillData.CounterpartColumns[billType] + " = @p2)"
                + " AND b.Status <= @p3 ORDER BY b.BillID", billType, strWarehouseNo, strCounterpart, bOnlyUnstarted ? 0 : 1));
            return ds;
        }

        /// <summary>Table 0: the boxes of the instruction of the type; empty for an unknown or empty ID.</summary>
        public static DataSet SelectBoxDataByID(string strType, string strBillID)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(BillData.SelectBoxes(strBillID, ConvertService.ConvertToInt(strType)));
            return ds;
        }

        /// <summary>
        /// In one transaction: records the delivery and its FreightInfo rows, marks the instruction
        /// shipped and takes its boxes' quantities out of the warehouse's stock.
        /// </summary>
        public static void Save(string strType, DataSet dsDelivery, string strBillID, string strUserID, string strDeliveryUserNo, string strScanUserNo)
        {
            DbHelper.InTransaction(conn =>
            {
                DbHelper.Execute(conn, "INSERT INTO Delivery (BillType, BillID, UserID, DeliveryUserNo, ScanUserNo, DeliveryTime)"
                    + " VALUES (@p0, @p1, @p2, @p3, @p4, datetime('now', 'localtime'))", ConvertService.ConvertToInt(strType), strBillID, strUserID, strDeliveryUserNo, strScanUserNo);

                DataTable dtFreight = dsDelivery.Tables["FreightInfo"];
                DbHelper.Execute(conn, "DELETE FROM FreightInfo WHERE DeliveryAdviceID = @p0", strBillID);
                foreach (DataRow dr in dtFreight.Rows)
                {
                    string[] columns = new string[dtFreight.Columns.Count];
                    string[] parameters = new string[columns.Length];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        columns[i] = dtFreight.Columns[i].ColumnName;
                        parameters[i] = "@p" + i;
                    }
                    DbHelper.Execute(conn, "INSERT INTO FreightInfo (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", parameters) + ")", dr.ItemArray);
                }

                DbHelper.Execute(conn, "UPDATE Bill SET Status = 2 WHERE BillID = @p0", strBillID);
                DbHelper.Execute(conn, "INSERT INTO Stock (Warehouse_No, Goods_No, SizeNo, Qty, BillID)"
                    + " SELECT b.Warehouse_No, bd.Goods_No, bd.SizeNo, -SUM(bd.Qty), b.BillID FROM Bill b"
                    + " JOIN Box x ON x.BillID = b.BillID JOIN BoxDetail bd ON bd.BoxNo = x.BoxNo"
                    + " WHERE b.BillID = @p0 GROUP BY b.Warehouse_No, bd.Goods_No, bd.SizeNo", strBillID);
            });
        }
    }
}
