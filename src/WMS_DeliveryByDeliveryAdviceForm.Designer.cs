namespace Torvoza.Wms
{
    partial class WMS_DeliveryByDeliveryAdviceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WMS_DeliveryByDeliveryAdviceForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.txtFreightMode = new DevExpress.XtraEditors.TextEdit();
            this.txtFreightCorp = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtReceiver = new DevExpress.XtraEditors.TextEdit();
            this.txtFreightBillID = new DevExpress.XtraEditors.TextEdit();
            this.txtBoxCount = new DevExpress.XtraEditors.TextEdit();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtFreightCosts = new DevExpress.XtraEditors.TextEdit();
            this.txtPremium = new DevExpress.XtraEditors.TextEdit();
            this.txtValueAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtInsuranceCompany = new DevExpress.XtraEditors.TextEdit();
            this.txtInsurancePolicy = new DevExpress.XtraEditors.TextEdit();
            this.txtFreightRemark = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.selWarehouse_No = new Torvoza.Controls.SelectControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dePlanDate = new DevExpress.XtraEditors.DateEdit();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.beWMS_DeliveryAdvice = new DevExpress.XtraEditors.ButtonEdit();
            this.txtBoxNo = new DevExpress.XtraEditors.TextEdit();
            this.chkCheck = new DevExpress.XtraEditors.CheckEdit();
            this.txtDeliveryUserNo = new DevExpress.XtraEditors.TextEdit();
            this.txtScanUserNo = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.selWarehouse_In = new Torvoza.Controls.SelectControl();
            this.selCustomer_ID = new Torvoza.Controls.SelectControl();
            this.selSupply = new Torvoza.Controls.SelectControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightCorp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightBillID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPremium.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsuranceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsurancePolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selWarehouse_No.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dePlanDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePlanDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWMS_DeliveryAdvice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryUserNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanUserNo.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selWarehouse_In.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selCustomer_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selSupply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 274);
            this.panelControl1.Size = new System.Drawing.Size(781, 10);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.panelControl3);
            this.xtraTabPage2.Size = new System.Drawing.Size(626, 366);
            this.xtraTabPage2.Text = "货运信息";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 113);
            this.xtraTabControl1.Size = new System.Drawing.Size(787, 313);
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Size = new System.Drawing.Size(781, 284);
            this.xtraTabPage1.Text = "发货明细";
            // 
            // txtFreightMode
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtFreightMode, 7);
            this.txtFreightMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFreightMode.EnterMoveNextControl = true;
            this.txtFreightMode.Location = new System.Drawing.Point(64, 3);
            this.txtFreightMode.Name = "txtFreightMode";
            this.txtFreightMode.Size = new System.Drawing.Size(554, 20);
            this.txtFreightMode.TabIndex = 0;
            // 
            // txtFreightCorp
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtFreightCorp, 7);
            this.txtFreightCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFreightCorp.EnterMoveNextControl = true;
            this.txtFreightCorp.Location = new System.Drawing.Point(64, 103);
            this.txtFreightCorp.Name = "txtFreightCorp";
            this.txtFreightCorp.Size = new System.Drawing.Size(554, 20);
            this.txtFreightCorp.TabIndex = 4;
            // 
            // txtAddress
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtAddress, 7);
            this.txtAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAddress.EnterMoveNextControl = true;
            this.txtAddress.Location = new System.Drawing.Point(64, 28);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(554, 20);
            this.txtAddress.TabIndex = 1;
            // 
            // txtReceiver
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtReceiver, 7);
            this.txtReceiver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReceiver.EnterMoveNextControl = true;
            this.txtReceiver.Location = new System.Drawing.Point(64, 53);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.Size = new System.Drawing.Size(554, 20);
            this.txtReceiver.TabIndex = 2;
            // 
            // txtFreightBillID
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtFreightBillID, 7);
            this.txtFreightBillID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFreightBillID.EnterMoveNextControl = true;
            this.txtFreightBillID.Location = new System.Drawing.Point(64, 78);
            this.txtFreightBillID.Name = "txtFreightBillID";
            this.txtFreightBillID.Size = new System.Drawing.Size(554, 20);
            this.txtFreightBillID.TabIndex = 3;
            // 
            // txtBoxCount
            // 
            this.txtBoxCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBoxCount.EnterMoveNextControl = true;
            this.txtBoxCount.Location = new System.Drawing.Point(64, 128);
            this.txtBoxCount.Name = "txtBoxCount";
            this.txtBoxCount.Properties.ReadOnly = true;
            this.txtBoxCount.Size = new System.Drawing.Size(251, 20);
            this.txtBoxCount.TabIndex = 5;
            // 
            // txtWeight
            // 
            this.txtWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeight.EnterMoveNextControl = true;
            this.txtWeight.Location = new System.Drawing.Point(382, 128);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Properties.ReadOnly = true;
            this.txtWeight.Size = new System.Drawing.Size(42, 20);
            this.txtWeight.TabIndex = 6;
            // 
            // txtFreightCosts
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtFreightCosts, 3);
            this.txtFreightCosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFreightCosts.EnterMoveNextControl = true;
            this.txtFreightCosts.Location = new System.Drawing.Point(491, 128);
            this.txtFreightCosts.Name = "txtFreightCosts";
            this.txtFreightCosts.Properties.Mask.EditMask = "n2";
            this.txtFreightCosts.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtFreightCosts.Size = new System.Drawing.Size(127, 20);
            this.txtFreightCosts.TabIndex = 7;
            // 
            // txtPremium
            // 
            this.txtPremium.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPremium.EnterMoveNextControl = true;
            this.txtPremium.Location = new System.Drawing.Point(64, 153);
            this.txtPremium.Name = "txtPremium";
            this.txtPremium.Properties.Mask.EditMask = "n2";
            this.txtPremium.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPremium.Size = new System.Drawing.Size(251, 20);
            this.txtPremium.TabIndex = 8;
            // 
            // txtValueAmount
            // 
            this.txtValueAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtValueAmount.EnterMoveNextControl = true;
            this.txtValueAmount.Location = new System.Drawing.Point(382, 153);
            this.txtValueAmount.Name = "txtValueAmount";
            this.txtValueAmount.Properties.Mask.EditMask = "n2";
            this.txtValueAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtValueAmount.Size = new System.Drawing.Size(42, 20);
            this.txtValueAmount.TabIndex = 9;
            // 
            // txtInsuranceCompany
            // 
            this.txtInsuranceCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInsuranceCompany.EnterMoveNextControl = true;
            this.txtInsuranceCompany.Location = new System.Drawing.Point(491, 153);
            this.txtInsuranceCompany.Name = "txtInsuranceCompany";
            this.txtInsuranceCompany.Size = new System.Drawing.Size(42, 20);
            this.txtInsuranceCompany.TabIndex = 10;
            // 
            // txtInsurancePolicy
            // 
            this.txtInsurancePolicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInsurancePolicy.EnterMoveNextControl = true;
            this.txtInsurancePolicy.Location = new System.Drawing.Point(576, 153);
            this.txtInsurancePolicy.Name = "txtInsurancePolicy";
            this.txtInsurancePolicy.Size = new System.Drawing.Size(42, 20);
            this.txtInsurancePolicy.TabIndex = 11;
            // 
            // txtFreightRemark
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtFreightRemark, 7);
            this.txtFreightRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFreightRemark.Location = new System.Drawing.Point(64, 178);
            this.txtFreightRemark.Name = "txtFreightRemark";
            this.txtFreightRemark.Size = new System.Drawing.Size(554, 44);
            this.txtFreightRemark.TabIndex = 12;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.tableLayoutPanel1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 31);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(787, 82);
            this.panelControl2.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.selWarehouse_No, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dePlanDate, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.beWMS_DeliveryAdvice, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtBoxNo, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkCheck, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDeliveryUserNo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtScanUserNo, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(783, 78);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // selWarehouse_No
            // 
            this.selWarehouse_No.CurrentRow = null;
            this.selWarehouse_No.DataSource = null;
            this.selWarehouse_No.Display = "";
            this.selWarehouse_No.DisplayMember = "";
            this.selWarehouse_No.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selWarehouse_No.EditValue = "";
            this.selWarehouse_No.EnterMoveNextControl = true;
            this.selWarehouse_No.Location = new System.Drawing.Point(245, 3);
            this.selWarehouse_No.Name = "selWarehouse_No";
            this.selWarehouse_No.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject1, "", null, null, false)});
            this.selWarehouse_No.Properties.ReadOnly = true;
            this.selWarehouse_No.Separator = "/";
            this.selWarehouse_No.Size = new System.Drawing.Size(112, 20);
            this.selWarehouse_No.TabIndex = 7;
            this.selWarehouse_No.Value = "";
            this.selWarehouse_No.ValueMember = "";
            this.selWarehouse_No.TextChanged += new System.EventHandler(this.selWarehouse_No_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(69, 19);
            this.panel1.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "供应商";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "收货仓库";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "收货渠道";
            // 
            // dePlanDate
            // 
            this.dePlanDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dePlanDate.EditValue = null;
            this.dePlanDate.EnterMoveNextControl = true;
            this.dePlanDate.Location = new System.Drawing.Point(400, 3);
            this.dePlanDate.Name = "dePlanDate";
            this.dePlanDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePlanDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dePlanDate.Properties.ReadOnly = true;
            this.dePlanDate.Size = new System.Drawing.Size(112, 20);
            this.dePlanDate.TabIndex = 6;
            // 
            // cboType
            // 
            this.cboType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboType.EnterMoveNextControl = true;
            this.cboType.Location = new System.Drawing.Point(78, 28);
            this.cboType.Name = "cboType";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Size = new System.Drawing.Size(112, 20);
            this.cboType.TabIndex = 21;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // beWMS_DeliveryAdvice
            // 
            this.beWMS_DeliveryAdvice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beWMS_DeliveryAdvice.EnterMoveNextControl = true;
            this.beWMS_DeliveryAdvice.Location = new System.Drawing.Point(245, 28);
            this.beWMS_DeliveryAdvice.Name = "beWMS_DeliveryAdvice";
            this.beWMS_DeliveryAdvice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beWMS_DeliveryAdvice.Size = new System.Drawing.Size(112, 20);
            this.beWMS_DeliveryAdvice.TabIndex = 20;
            this.beWMS_DeliveryAdvice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beWMS_DeliveryAdvice_ButtonClick);
            this.beWMS_DeliveryAdvice.EditValueChanged += new System.EventHandler(this.beWMS_DeliveryAdvice_EditValueChanged);
            // 
            // txtBoxNo
            // 
            this.txtBoxNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBoxNo.EnterMoveNextControl = true;
            this.txtBoxNo.Location = new System.Drawing.Point(400, 28);
            this.txtBoxNo.Name = "txtBoxNo";
            this.txtBoxNo.Size = new System.Drawing.Size(112, 20);
            this.txtBoxNo.TabIndex = 26;
            this.txtBoxNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxNo_KeyDown);
            // 
            // chkCheck
            // 
            this.chkCheck.Location = new System.Drawing.Point(518, 28);
            this.chkCheck.Name = "chkCheck";
            this.chkCheck.Properties.Caption = "显示未完成";
            this.chkCheck.Size = new System.Drawing.Size(84, 19);
            this.chkCheck.TabIndex = 25;
            // 
            // txtDeliveryUserNo
            // 
            this.txtDeliveryUserNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeliveryUserNo.EnterMoveNextControl = true;
            this.txtDeliveryUserNo.Location = new System.Drawing.Point(78, 53);
            this.txtDeliveryUserNo.Name = "txtDeliveryUserNo";
            this.txtDeliveryUserNo.Size = new System.Drawing.Size(112, 20);
            this.txtDeliveryUserNo.TabIndex = 27;
            // 
            // txtScanUserNo
            // 
            this.txtScanUserNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScanUserNo.EnterMoveNextControl = true;
            this.txtScanUserNo.Location = new System.Drawing.Point(245, 53);
            this.txtScanUserNo.Name = "txtScanUserNo";
            this.txtScanUserNo.Size = new System.Drawing.Size(112, 20);
            this.txtScanUserNo.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Right;
            this.label5.Location = new System.Drawing.Point(363, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 25);
            this.label5.TabIndex = 0;
            this.label5.Text = "日期";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Right;
            this.label6.Location = new System.Drawing.Point(17, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 25);
            this.label6.TabIndex = 0;
            this.label6.Text = "单据类型";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Right;
            this.label7.Location = new System.Drawing.Point(196, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 25);
            this.label7.TabIndex = 0;
            this.label7.Text = "指令单";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Right;
            this.label8.Location = new System.Drawing.Point(363, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 25);
            this.label8.TabIndex = 0;
            this.label8.Text = "箱号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Right;
            this.label9.Location = new System.Drawing.Point(29, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 25);
            this.label9.TabIndex = 0;
            this.label9.Text = "拣货人";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Right;
            this.label10.Location = new System.Drawing.Point(196, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 25);
            this.label10.TabIndex = 0;
            this.label10.Text = "扫描人";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Location = new System.Drawing.Point(208, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 25);
            this.label4.TabIndex = 0;
            this.label4.Text = "仓库";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.selWarehouse_In);
            this.panel2.Controls.Add(this.selCustomer_ID);
            this.panel2.Controls.Add(this.selSupply);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(78, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(112, 19);
            this.panel2.TabIndex = 6;
            // 
            // selWarehouse_In
            // 
            this.selWarehouse_In.CurrentRow = null;
            this.selWarehouse_In.DataSource = null;
            this.selWarehouse_In.Display = "";
            this.selWarehouse_In.DisplayMember = "";
            this.selWarehouse_In.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selWarehouse_In.EditValue = "";
            this.selWarehouse_In.EnterMoveNextControl = true;
            this.selWarehouse_In.Location = new System.Drawing.Point(0, 0);
            this.selWarehouse_In.Name = "selWarehouse_In";
            this.selWarehouse_In.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject2, "", null, null, false)});
            this.selWarehouse_In.Properties.ReadOnly = true;
            this.selWarehouse_In.Separator = "/";
            this.selWarehouse_In.Size = new System.Drawing.Size(112, 20);
            this.selWarehouse_In.TabIndex = 23;
            this.selWarehouse_In.Value = "";
            this.selWarehouse_In.ValueMember = "";
            this.selWarehouse_In.TextChanged += new System.EventHandler(this.selWarehouse_In_TextChanged);
            // 
            // selCustomer_ID
            // 
            this.selCustomer_ID.CurrentRow = null;
            this.selCustomer_ID.DataSource = null;
            this.selCustomer_ID.Display = "";
            this.selCustomer_ID.DisplayMember = "";
            this.selCustomer_ID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selCustomer_ID.EditValue = "";
            this.selCustomer_ID.EnterMoveNextControl = true;
            this.selCustomer_ID.Location = new System.Drawing.Point(0, 0);
            this.selCustomer_ID.Name = "selCustomer_ID";
            this.selCustomer_ID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject3, "", null, null, false)});
            this.selCustomer_ID.Properties.ReadOnly = true;
            this.selCustomer_ID.Separator = "/";
            this.selCustomer_ID.Size = new System.Drawing.Size(112, 20);
            this.selCustomer_ID.TabIndex = 8;
            this.selCustomer_ID.Value = "";
            this.selCustomer_ID.ValueMember = "";
            // 
            // selSupply
            // 
            this.selSupply.CurrentRow = null;
            this.selSupply.DataSource = null;
            this.selSupply.Display = "";
            this.selSupply.DisplayMember = "";
            this.selSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selSupply.EditValue = "";
            this.selSupply.EnterMoveNextControl = true;
            this.selSupply.Location = new System.Drawing.Point(0, 0);
            this.selSupply.Name = "selSupply";
            this.selSupply.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject4, "", null, null, false)});
            this.selSupply.Properties.ReadOnly = true;
            this.selSupply.Separator = "/";
            this.selSupply.Size = new System.Drawing.Size(112, 20);
            this.selSupply.TabIndex = 24;
            this.selSupply.Value = "";
            this.selSupply.ValueMember = "";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.tableLayoutPanel2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(626, 234);
            this.panelControl3.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 9;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.txtFreightMode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtAddress, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtReceiver, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtFreightBillID, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtFreightCorp, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.txtBoxCount, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtWeight, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtFreightCosts, 5, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtPremium, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.txtValueAmount, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.txtInsuranceCompany, 5, 6);
            this.tableLayoutPanel2.Controls.Add(this.txtInsurancePolicy, 7, 6);
            this.tableLayoutPanel2.Controls.Add(this.txtFreightRemark, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label15, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label16, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.label17, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.label18, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.label19, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.label20, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.label21, 4, 6);
            this.tableLayoutPanel2.Controls.Add(this.label22, 6, 6);
            this.tableLayoutPanel2.Controls.Add(this.label23, 0, 7);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(622, 230);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Right;
            this.label11.Location = new System.Drawing.Point(3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 25);
            this.label11.TabIndex = 13;
            this.label11.Text = "货运方式";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Right;
            this.label12.Location = new System.Drawing.Point(3, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(55, 25);
            this.label12.TabIndex = 13;
            this.label12.Text = "收货地址";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Right;
            this.label13.Location = new System.Drawing.Point(15, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 25);
            this.label13.TabIndex = 13;
            this.label13.Text = "收货人";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Right;
            this.label14.Location = new System.Drawing.Point(15, 75);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 25);
            this.label14.TabIndex = 13;
            this.label14.Text = "货运单";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Right;
            this.label15.Location = new System.Drawing.Point(3, 100);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 25);
            this.label15.TabIndex = 13;
            this.label15.Text = "货运公司";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Right;
            this.label16.Location = new System.Drawing.Point(15, 125);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 25);
            this.label16.TabIndex = 13;
            this.label16.Text = "总箱数";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Right;
            this.label17.Location = new System.Drawing.Point(333, 125);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(43, 25);
            this.label17.TabIndex = 13;
            this.label17.Text = "总重量";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Right;
            this.label18.Location = new System.Drawing.Point(454, 125);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 25);
            this.label18.TabIndex = 13;
            this.label18.Text = "运费";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Right;
            this.label19.Location = new System.Drawing.Point(27, 150);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 25);
            this.label19.TabIndex = 13;
            this.label19.Text = "保费";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Right;
            this.label20.Location = new System.Drawing.Point(321, 150);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 25);
            this.label20.TabIndex = 13;
            this.label20.Text = "保值金额";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Dock = System.Windows.Forms.DockStyle.Right;
            this.label21.Location = new System.Drawing.Point(430, 150);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(55, 25);
            this.label21.TabIndex = 13;
            this.label21.Text = "保险公司";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Dock = System.Windows.Forms.DockStyle.Right;
            this.label22.Location = new System.Drawing.Point(539, 150);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(31, 25);
            this.label22.TabIndex = 13;
            this.label22.Text = "保单";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Dock = System.Windows.Forms.DockStyle.Right;
            this.label23.Location = new System.Drawing.Point(27, 175);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(31, 50);
            this.label23.TabIndex = 13;
            this.label23.Text = "备注";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WMS_DeliveryByDeliveryAdviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 453);
            this.Controls.Add(this.panelControl2);
            this.Name = "WMS_DeliveryByDeliveryAdviceForm";
            this.Text = "按发货计划发货";
            this.Load += new System.EventHandler(this.WMS_DeliveryByDeliveryAdviceForm_Load);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightCorp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightBillID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPremium.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsuranceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsurancePolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selWarehouse_No.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dePlanDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePlanDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWMS_DeliveryAdvice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryUserNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanUserNo.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selWarehouse_In.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selCustomer_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selSupply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.TextEdit txtFreightCorp;
        private DevExpress.XtraEditors.TextEdit txtFreightMode;
        private DevExpress.XtraEditors.TextEdit txtReceiver;
        private DevExpress.XtraEditors.MemoEdit txtFreightRemark;
        private DevExpress.XtraEditors.TextEdit txtInsurancePolicy;
        private DevExpress.XtraEditors.TextEdit txtInsuranceCompany;
        private DevExpress.XtraEditors.TextEdit txtValueAmount;
        private DevExpress.XtraEditors.TextEdit txtPremium;
        private DevExpress.XtraEditors.TextEdit txtFreightCosts;
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraEditors.TextEdit txtBoxCount;
        private DevExpress.XtraEditors.TextEdit txtFreightBillID;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private Torvoza.Controls.SelectControl selSupply;
        private Torvoza.Controls.SelectControl selWarehouse_No;
        private Torvoza.Controls.SelectControl selWarehouse_In;
        private System.Windows.Forms.Label label4;
        private Torvoza.Controls.SelectControl selCustomer_ID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.DateEdit dePlanDate;
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private DevExpress.XtraEditors.ButtonEdit beWMS_DeliveryAdvice;
        private DevExpress.XtraEditors.TextEdit txtBoxNo;
        private DevExpress.XtraEditors.CheckEdit chkCheck;
        private DevExpress.XtraEditors.TextEdit txtDeliveryUserNo;
        private DevExpress.XtraEditors.TextEdit txtScanUserNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
    }
}
