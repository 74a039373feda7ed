/*
 * Shows the table that GetDifferentBetweenBill builds in a read-only grid, with one button that
 * closes the form.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torvoza.Eip;

namespace Torvoza.Controls
{
    /// <summary>Shows, for each goods, the planned and the boxed quantity and their difference.</summary>
    public class FormDiffBetweenBills : Form
    {
        public FormDiffBetweenBills(DataTable dtDiff)
        {
            Text = LanguageManager.GetLanguage("", "", "差异数");
            Size = new Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = dtDiff };
            // The grid makes its columns from the table only when binding completes, so the
            // captions are set here; a field the table lacks is skipped, and a column not in the
            // list, such as the key column, keeps its own name as header.
            grid.DataBindingComplete += (s, e) =>
            {
                string[] fields = { "Goods_No", "Goods_Name", "OriginQty", "CurrentQty", "DifferentQty" };
                string[] captions = { "商品编号", "商品名称", "计划数量", "装箱数量", "差异数" };
                for (int i = 0; i < fields.Length; i++)
                {
                    if (grid.Columns.Contains(fields[i])) grid.Columns[fields[i]].HeaderText = LanguageManager.GetLanguage("", fields[i], captions[i]);
                }
            };
            Button btnClose = new Button { Text = LanguageManager.GetLanguage("", "", "确定"), Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(grid);
            Controls.Add(btnClose);
            // With the button as both accept and cancel button, Enter and Esc each close the form
            // with OK.
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }
    }
}
