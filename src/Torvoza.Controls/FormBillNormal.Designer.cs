namespace Torvoza.Controls
{
    partial class FormBillNormal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barNavigation = new DevExpress.XtraBars.Bar();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.devGridControl1 = new DevExpress.XtraGrid.GridControl();
            this.devGridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.popupMenuContext = new DevExpress.XtraBars.PopupMenu();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barNavigation
            // 
            this.barNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.barNavigation.Name = "barNavigation";
            // 
            // barStatus
            // 
            this.barStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatus.Name = "barStatus";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Controls.Add(this.xtraTabPage1);
            this.xtraTabControl1.Controls.Add(this.xtraTabPage2);
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.devGridControl1);
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // devGridControl1
            // 
            this.devGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devGridControl1.MainView = this.devGridView1;
            this.devGridControl1.Name = "devGridControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            // 
            // FormBillNormal
            // 
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barStatus);
            this.Controls.Add(this.barNavigation);
            this.Name = "FormBillNormal";
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected DevExpress.XtraBars.Bar barNavigation;
        protected DevExpress.XtraBars.Bar barStatus;
        protected System.Windows.Forms.ImageList imageList1;
        protected DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        protected DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        protected DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        protected DevExpress.XtraGrid.GridControl devGridControl1;
        protected DevExpress.XtraGrid.Views.Grid.GridView devGridView1;
        protected DevExpress.XtraEditors.PanelControl panelControl1;
        protected DevExpress.XtraBars.PopupMenu popupMenuContext;
    }
}
