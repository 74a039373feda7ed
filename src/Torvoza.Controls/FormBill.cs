using System.Windows.Forms;

namespace Torvoza.Controls
{
    /// <summary>A form that edits one bill; it is browsed, selected or edited.</summary>
    public class FormBill : Form
    {
        public enum EditStatus { Browse, Select, Edit }

        public EditStatus CurrentEditStatus { get; set; }
    }
}
