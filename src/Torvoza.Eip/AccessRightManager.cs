using System;
using System.Data;
using Torvoza.Common;
using Torvoza.Controls;
using Torvoza.Core;

namespace Torvoza.Eip
{
    /// <summary>The toolbar items that the user may use in each function, read from the database.</summary>
    public static class AccessRightManager
    {
        private static DataTable _dtRight = new DataTable();

        public static void Init(string strUserID)
        {
            _dtRight = DbHelper.Query("AccessRight", "SELECT FunctionID, ItemName FROM AccessRight WHERE UserID = @p0", strUserID);
        }

        /// <summary>Withdraws from the toolbar every item the user has no right to in the function.</summary>
        public static void SetAccessRight(ToolbarManager manager, string strFunctionID)
        {
            foreach (ToolbarItems item in Enum.GetValues(typeof(ToolbarItems)))
            {
                bool bAllowed = false;
                foreach (DataRow dr in _dtRight.Rows)
                {
                    bAllowed |= ConvertService.ConvertToString(dr["FunctionID"]) == strFunctionID
                        && ConvertService.ConvertToString(dr["ItemName"]) == item.ToString();
                }
                manager.SetItemRight(item, bAllowed);
            }
        }
    }
}
