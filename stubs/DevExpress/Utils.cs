// Stand-in for DevExpress.Utils and DevExpress.Data (the DevExpress WinForms suite is served by no
// registry); only the members that the program calls are here.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>The look of an editor button; the stand-in draws every button the same way.</summary>
    public class SerializableAppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None, Sum }
}
