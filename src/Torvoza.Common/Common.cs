using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Torvoza.Eip;

namespace Torvoza.Common
{
    public enum VersionMode { FunctionVersion }

    /// <summary>Who runs the program, and in which edition.</summary>
    public static class GlobalObject
    {
        public static string UserID { get; set; }

        public static VersionMode VersionMode { get; set; }
    }

    public static class ExceptionManager
    {
        /// <summary>Shows an error with its detail, such as the stack trace.</summary>
        public static void ShowMessage(string strMessage, string strCaption, string strDetail)
        {
            XtraMessageBox.Show(strMessage + Environment.NewLine + Environment.NewLine + strDetail, strCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }

    public static class ConvertService
    {
        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        public static decimal ConvertToDecimal(object value)
        {
            decimal result;
            return decimal.TryParse(ConvertToString(value), NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        public static int ConvertToInt(object value)
        {
            return (int)ConvertToDecimal(value);
        }
    }

    public static class GenericCommon
    {
        /// <summary>The part of the text before the separator, or all of it when there is none.</summary>
        public static string SplitID(string strText, string strSeparator)
        {
            int index = strText.IndexOf(strSeparator, StringComparison.Ordinal);
            return index < 0 ? strText : strText.Substring(0, index);
        }

        /// <summary>A DataSet holding the table, or a copy of it when it belongs to another DataSet.</summary>
        public static DataSet GetDataTableDataSet(DataTable dt)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt.DataSet == null ? dt : dt.Copy());
            return ds;
        }

        /// <summary>Makes the editors among the controls, and inside their containers, editable or read-only.</summary>
        public static void SetControlStatus(Control.ControlCollection controls, bool bEditable)
        {
            foreach (Control ctrl in controls)
            {
                BaseEdit edit = ctrl as BaseEdit;
                if (edit == null)
                {
                    SetControlStatus(ctrl.Controls, bEditable);
                    continue;
                }
                edit.Properties.ReadOnly = !bEditable;
                foreach (EditorButton button in edit.Properties.Buttons)
                {
                    button.Enabled = bEditable;
                }
            }
        }

        public static void GridViewSetCaption(GridView view, string strFormName, string[] fieldNames, string[] captions)
        {
            for (int i = 0; i < fieldNames.Length; i++)
            {
                GridColumn col = view.Columns[fieldNames[i]];
                if (col != null)
                {
                    col.Caption = LanguageManager.GetLanguage(strFormName, fieldNames[i], captions[i]);
                }
            }
        }
    }
}
