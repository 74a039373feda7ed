using System.Collections.Generic;
using System.Data;
using Torvoza.Common;
using Torvoza.Core;

namespace Torvoza.Wms.Agent
{
    /// <summary>
    /// The stock of a warehouse, a goods and a size is the sum of its rows in Stock: the stock taken
    /// in, less what each delivery took out.
    /// </summary>
    public static class Stock
    {
        /// <summary>The warehouse's stock of the goods (dsGoods table 0, Goods_No): Goods_No, S1..Sn.</summary>
        public static DataTable GetWarehouseStock(string strWarehouseNo, DataSet dsGoods)
        {
            return SelectStock(strWarehouseNo, "", dsGoods, false, new string[0]);
        }

        /// <summary>
        /// The usable stock of the goods (of strGoodsNo alone when given): the stock less what the
        /// warehouse's other open instructions still need. The bills whose IDs are passed are left out.
        /// strUserID is who asks; stock is the same for every user.
        /// </summary>
        public static DataTable GetUsableStock(string strUserID, string strWarehouseNo, string strGoodsNo, string strBillID, DataSet dsGoods,
            string strSortingID, string strDeliveryAdviceID, string strApplyOutID)
        {
            return SelectStock(strWarehouseNo, strGoodsNo, dsGoods, true, new[] { strBillID, strSortingID, strDeliveryAdviceID, strApplyOutID });
        }

        public static DataTable GetUsableStock(string strUserID, string strWarehouseNo, string strGoodsNo, string strBillID, DataSet dsGoods,
            string strSortingID, string strDeliveryAdviceID, string strApplyOutID, string strPuRenoticeID, string strOtherBillID)
        {
            return SelectStock(strWarehouseNo, strGoodsNo, dsGoods, true,
                new[] { strBillID, strSortingID, strDeliveryAdviceID, strApplyOutID, strPuRenoticeID, strOtherBillID });
        }

        public static DataSet GetUsableStock(string strUserID, string strWarehouseNo, string strGoodsNo, DataSet dsGoods, string strDeliveryAdviceID, string strOtherBillID)
        {
            return GenericCommon.GetDataTableDataSet(SelectStock(strWarehouseNo, strGoodsNo, dsGoods, true, new[] { strDeliveryAdviceID, strOtherBillID }));
        }

        private static DataTable SelectStock(string strWarehouseNo, string strGoodsNo, DataSet dsGoods, bool bLessOpenBills, string[] excludedBillIDs)
        {
            List<object> values = new List<object> { strWarehouseNo };
            List<string> excluded = new List<string>();
            foreach (string strBillID in excludedBillIDs)
            {
                excluded.Add("@p" + values.Count);
                values.Add(strBillID ?? "");
            }
            List<string> goods = new List<string>();
            foreach (DataRow dr in dsGoods.Tables[0].Rows)
            {
                string strGoods = ConvertService.ConvertToString(dr["Goods_No"]);
                if (!string.IsNullOrEmpty(strGoodsNo) && strGoods != strGoodsNo) continue;
                goods.Add("@p" + values.Count);
                values.Add(strGoods);
            }

            string strSql = "SELECT Goods_No, SizeNo, SUM(Qty) AS Qty FROM (SELECT Goods_No, SizeNo, Qty FROM Stock WHERE Warehouse_No = @p0";
            if (bLessOpenBills)
            {
                strSql += " UNION ALL SELECT d.Goods_No, d.SizeNo, -d.Qty FROM BillDetail d JOIN Bill b ON b.BillID = d.BillID"
                    + " WHERE b.Warehouse_No = @p0 AND b.Status < 2 AND b.BillID NOT IN ('', " + string.Join(", ", excluded) + ")";
            }
            strSql += ") WHERE Goods_No IN (" + string.Join(", ", goods) + ") GROUP BY Goods_No, SizeNo ORDER BY Goods_No, SizeNo";
            return BillData.Pivot(DbHelper.Query("Stock", strSql, values.ToArray()), "Stock", "Goods_No");
        }
    }
}
