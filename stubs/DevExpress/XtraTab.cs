// Stand-in for DevExpress.XtraTab (the DevExpress WinForms suite is served by no registry), built on
// the Windows Forms TabControl; only the members that the program calls are here.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }

        public XtraTabPage Page { get; private set; }
    }

    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage _page;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // PrevPage is the page this override last reported, so the first change reports null;
            // in DevExpress, PrevPage is the page that was selected before the change.
            XtraTabPage prevPage = _page;
            _page = SelectedTab as XtraTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prevPage, _page));
        }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(); }
    }
}
