using System;
using System.Data;
using System.Globalization;
using Torvoza.Core;

namespace Torvoza.Fgs.Agent
{
    public static class Generic
    {
        /// <summary>The rows of a table whose key field has the value; strFields lists the columns, "" all of them.</summary>
        public static DataTable SelectTableDataByID(string strTableName, string strFields, string strKeyField, string strKeyValue)
        {
            return DbHelper.Query(strTableName, "SELECT " + (strFields == "" ? "*" : strFields) + " FROM " + strTableName
                + " WHERE " + strKeyField + " = @p0", strKeyValue);
        }

        /// <summary>The database's clock.</summary>
        public static DateTime GetServerDate()
        {
            return DateTime.Parse((string)DbHelper.ExecuteScalar("SELECT datetime('now', 'localtime')"), CultureInfo.InvariantCulture);
        }
    }
}
