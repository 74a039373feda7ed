/*
 * Ships boxes against a chosen instruction bill of one of four types: 1 delivery plan, 2
 * allocation bill, 3 transfer bill, 4 request bill. The type code is the part of cboType's text
 * before "-". Load builds the toolbar, binds the grid to an empty Boxes table and fetches lookup
 * lists on a background worker. In Edit mode, picking a bill through beWMS_DeliveryAdvice loads
 * its boxes into the grid, and scanning box numbers into txtBoxNo fills their CheckBoxNo cells.
 * Save checks that every box was scanned, writes one freight row into _dsDelivery, compares
 * quantities for type 1, checks stock, calls WMS_Delivery.Save and then resets the form to Browse.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Torvoza.Common;
using Torvoza.Controls;
using Torvoza.Eip;
using Torvoza.Fgs.Agent;
using Torvoza.Wms.Agent;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using Torvoza.Core;

namespace Torvoza.Wms
{
    public partial class WMS_DeliveryByDeliveryAdviceForm : Torvoza.Controls.FormBillNormal
    {
        /// <summary>
        /// Both constants are passed to the operation log that ToolbarSave_Click writes after a
        /// successful save.
        /// </summary>
        private const string ModuleName = "发货";
        private const string FileName = "Torvoza.Wms.WMS_DeliveryByDeliveryAdvice.dll";

        #region 变量

        /// <summary>
        /// Dataset handed to WMS_Delivery.Save. InitControls loads it with an empty id and
        /// EditValueChanged reloads it for the chosen bill. Save clears its FreightInfo table and
        /// refills it, and ClearUI empties every table and rebinds the grid to its Boxes table.
        /// </summary>
        private DataSet _dsDelivery = null;
        /// <summary>
        /// Filled only in the type-1 branch of save, from the bill's original goods and detail; its
        /// ID columns are renamed to GoodsID there.
        /// </summary>
        private DataSet DsOrigin = null;//原始单数据

        /// <summary>
        /// Replaced with the bill's box detail in the type-1 branch of save; MakeOriginTable and
        /// AddGoodsQuantity write into whatever instance it holds at that moment.
        /// </summary>
        private DataSet DsCurrent = new DataSet();//当前单据数据

        /// <summary>
        /// Created in ToolbarSetting. SetControlStatus and ClearUI dereference it, so neither may
        /// run before Load has called ToolbarSetting.
        /// </summary>
        private ToolbarManager _BarManager = null;

        #endregion


        #region Constructor

        public WMS_DeliveryByDeliveryAdviceForm()
        {
            InitializeComponent();
        }
        #endregion

        #region TOOLBAR CONTROL                      
        /// <summary>
        /// Builds the toolbar with EDIT, SAVE, CANCEL and EXIT buttons, applies the access rights
        /// stored under the key "WMS_DeliveryByDeliveryAdvice", and wires each button to its
        /// handler. EDIT is wired to ToolbarNew_Click, which switches the form into Edit mode.
        /// </summary>
        private void ToolbarSetting()
        {
            _BarManager = new ToolbarManager(this.barNavigation, this.imageList1, this.barStatus);

            Torvoza.Eip.AccessRightManager.SetAccessRight(_BarManager, "WMS_DeliveryByDeliveryAdvice");

            _BarManager.InitToolbar(new ToolbarItems[] { 
                ToolbarItems.EDIT, ToolbarItems.SAVE, ToolbarItems.CANCEL, ToolbarItems.EXIT},
                new ToolbarItems[] {ToolbarItems.SAVE, ToolbarItems.EXIT});


            _BarManager.GetBarItem(ToolbarItems.SAVE).ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.ToolbarSave_Click);
            _BarManager.GetBarItem(ToolbarItems.CANCEL).ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.ToolbarCancel_Click);
            _BarManager.GetBarItem(ToolbarItems.EXIT).ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.ToolbarExit_Click);
            _BarManager.GetBarItem(ToolbarItems.EDIT).ItemClick +=
                new DevExpress.XtraBars.ItemClickEventHandler(this.ToolbarNew_Click);

            // The caption comes from LanguageManager with "编辑(&E)" (Edit) as the default text;
            // "&E" makes Alt+E its keyboard mnemonic. The glyph is the "Modify" image from
            // imageList1.
            _BarManager.GetBarItem(ToolbarItems.EDIT).Caption = LanguageManager.GetLanguage("", "", "编辑(&E)");
            _BarManager.GetBarItem(ToolbarItems.EDIT).Glyph = imageList1.Images["Modify"];
        }

        /// <summary>
        /// Runs its checks in this order: a bill is chosen, the type-2 account date, every box
        /// scanned, the type-1 quantity comparison, then stock. Any failed check returns before
        /// WMS_Delivery.Save, so the form stays in Edit with its data intact. The freight row is
        /// built before the later checks, so an abort after that point leaves it sitting in
        /// FreightInfo until the next save clears the table.
        /// </summary>
        private void ToolbarSave_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // strType is compared with the codes "1" to "4". Combo items are built as Type + "-" +
            // Description, for example "1-发货计划", whose code is "1".
            string strType = GenericCommon.SplitID(cboType.Text.Trim(), "-");

            if (string.IsNullOrEmpty(beWMS_DeliveryAdvice.Text.Trim()))
            {
                BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "请选择指令单！"), "");
                return;
            }
            // Only allocation bills are checked against the customer's account date. The customer
            // code is the part of selCustomer_ID's text before "/", matching the code/abbreviation
            // form written into it when a bill is picked. A false result aborts with no message
            // from this method.
            if (strType.Equals("2"))//配货单发货
            {
                if (!BusinessCommon.IsBillMaxCustomerAccountDate(dePlanDate.DateTime, GenericCommon.SplitID(selCustomer_ID.Text, "/")))
                {                    
                    return;
                }
            }

            // The grid source is _dsDelivery's Boxes table after InitControls or ClearUI, or the
            // box table from SelectBoxDataByID after a bill is picked.
            DataTable dtBoxes = devGridControl1.DataSource as DataTable;

            // A box counts as shipped only once txtBoxNo_KeyDown has written its number into
            // CheckBoxNo. One unscanned row stops the save, while an empty grid passes this loop.
            for (int i = 0; i < dtBoxes.Rows.Count; i++)
            {
                string strCheckBoxNo = ConvertService.ConvertToString(dtBoxes.Rows[i]["CheckBoxNo"]);
                if (string.IsNullOrEmpty(strCheckBoxNo))
                {
                    BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "还有其他箱不在发货内容中!"), "");
                    return;
                }               
            }  

            // FreightInfo is cleared first, so a save never carries more than the one row built
            // below. If the freight tab is judged empty, the table is saved with no rows.
            DataTable dt = _dsDelivery.Tables["FreightInfo"];
            dt.Clear();
            // Picking a bill with boxes fills the read-only txtBoxCount and txtWeight TextEdits,
            // so IsAllEmpty is normally false and the row is written.
            if(!this.IsAllEmpty())
            {
                DataRow drD = dt.NewRow();
                drD["DeliveryAdviceID"] = beWMS_DeliveryAdvice.Text.Trim();
                drD["FreightCorp"] = txtFreightCorp.Text.Trim();
                drD["FreightMode"] = txtFreightMode.Text.Trim();
                drD["Address"] = txtAddress.Text.Trim();
                // Weight is converted to decimal. BoxCount is stored as the trimmed text of the
                // box count field, for example "3".
                drD["Weight"] = ConvertService.ConvertToDecimal(txtWeight.Text.Trim());           
                drD["BoxCount"] = txtBoxCount.Text.Trim();
                // FreightCosts, and Premium and ValueAmount below, are assigned only when their
                // masked field has text. An empty field leaves the column at its default instead
                // of receiving an empty string.
                if (txtFreightCosts.Text.Trim() != "")
                {
                    drD["FreightCosts"] = txtFreightCosts.Text.Trim();
                }
                drD["FreightBillID"] = txtFreightBillID.Text.Trim();
                if (txtPremium.Text.Trim() != "")
                {
                    drD["Premium"] = txtPremium.Text.Trim();
                }

                if (txtValueAmount.Text.Trim() != "")
                {
                    drD["ValueAmount"] = txtValueAmount.Text.Trim();
                }
                drD["InsuranceCompany"] = txtInsuranceCompany.Text.Trim();
                drD["InsurancePolicy"] = txtInsurancePolicy.Text.Trim();
                drD["FreightRemark"] = txtFreightRemark.Text.Trim();
                drD["Receiver"] = txtReceiver.Text.Trim();
                dt.Rows.Add(drD);
            }

            // For delivery plans only, the goods in the scanned boxes are compared with the
            // quantities on the original bill before saving.
            if (strType == "1")
            {
                #region 判断发货单内的商品数量是否与原始单相等

                    // maxSizeCount is the number of size columns S1..Sn that the detail tables
                    // carry.
                    int maxSizeCount = CacheManager.MaxSizeCount;
                    DsOrigin = WMS_DeliveryAdvice.SelectBillDetailData(beWMS_DeliveryAdvice.Text.Trim());

                    // Renaming ID to GoodsID in both original tables gives them the same key
                    // column that is added to the current tables below. GetDifferentBetweenBill is
                    // told to match on "GoodsID".
                    if (DsOrigin.Tables["GoodsTable"].Columns.Contains("ID"))
                    {
                        DsOrigin.Tables["GoodsTable"].Columns["ID"].ColumnName = "GoodsID";
                    }
                    if (DsOrigin.Tables["DetailTable"].Columns.Contains("ID"))
                    {
                        DsOrigin.Tables["DetailTable"].Columns["ID"].ColumnName = "GoodsID";
                    }

                    // A bill shipped without boxes has no Boxes table, so an empty one with a
                    // BoxNo column is added; the Copy call below needs a table to exist.
                    if (!DsOrigin.Tables.Contains("Boxes"))//无箱发货
                    {
                        DataTable dtBoxe = new DataTable("Boxes");
                        dtBoxe.Columns.Add("BoxNo", typeof(string));
                        DsOrigin.Tables.Add(dtBoxe);
                    }

                    // The tables are copied before they are added, because a DataTable can belong
                    // to only one DataSet and adding one still owned by DsOrigin would throw.
                    DataSet dsOrigin = new DataSet();
                    DataTable dtBoxesOrigin = DsOrigin.Tables["Boxes"].Copy();
                    DataTable dtGoodsOrigin = DsOrigin.Tables["GoodsTable"].Copy();
                    DataTable dtDetailOrigin = DsOrigin.Tables["DetailTable"].Copy();
                    dsOrigin.Tables.Add(dtBoxesOrigin);
                    dsOrigin.Tables.Add(dtGoodsOrigin);
                    dsOrigin.Tables.Add(dtDetailOrigin);

                    // If the box query returns no Boxes table, MakeOriginTable adds empty Goods
                    // and Boxes tables so the copies below still find them.
                    DsCurrent = WMS_DeliveryAdvice.SelectBoxDetailByID(beWMS_DeliveryAdvice.Text.Trim());
                    if (!DsCurrent.Tables.Contains("Boxes"))
                    {
                        MakeOriginTable();
                    }

                    // Adds Quantity as an expression column that sums the size columns and treats
                    // null as 0. With maxSizeCount = 3 the expression is "ISNULL(S1, 0) +
                    // ISNULL(S2, 0) + ISNULL(S3, 0)", so a row with S1 = 2, S2 = null and S3 = 1
                    // gets 3.
                    if (!DsCurrent.Tables["BoxDetail"].Columns.Contains("Quantity"))
                    {
                        string strExpression = "";
                        for (int j = 1; j <= maxSizeCount; j++)
                        {
                            if (j > 1) strExpression += " + ";
                            strExpression += "ISNULL(S" + j.ToString() + ", 0)";
                        }

                        DsCurrent.Tables["BoxDetail"].Columns.Add("Quantity", typeof(int), strExpression);
                    }

                    // Rolls BoxDetail up into one Goods row per goods number, which is the
                    // per-goods total used in the comparison.
                    AddGoodsQuantity(DsCurrent.Tables["BoxDetail"]);

                    DataSet ds = new DataSet();
                    DataTable dtBoxesCurrent = DsCurrent.Tables["Boxes"].Copy();
                    DataTable dtGoodsCurrent = DsCurrent.Tables["Goods"].Copy();
                    DataTable dtDetailCurrent = DsCurrent.Tables["BoxDetail"].Copy();
                    ds.Tables.Add(dtBoxesCurrent);
                    ds.Tables.Add(dtGoodsCurrent);
                    ds.Tables.Add(dtDetailCurrent);

                    // The current side has no ID column, so GoodsID is added to both copies and
                    // filled from Goods_No. Matching therefore runs on the original ID against the
                    // current goods number.
                    dtGoodsCurrent.Columns.Add("GoodsID", typeof(string));
                    dtDetailCurrent.Columns.Add("GoodsID", typeof(string));
                    foreach (DataRow drGoods in dtGoodsCurrent.Rows)
                    {
                        drGoods["GoodsID"] = drGoods["Goods_No"];
                    }

                    foreach (DataRow drDetail in dtDetailCurrent.Rows)
                    {
                        drDetail["GoodsID"] = drDetail["Goods_No"];
                    }

                    // The result carries a DifferentQty per goods, and only rows where it is
                    // nonzero count as a difference. When any exist, the difference form is shown
                    // first. The Yes/No question defaults to No, and answering No aborts the save.
                    DataTable dtGoodsOn = BusinessCommon.GetDifferentBetweenBill(dsOrigin, ds, maxSizeCount, "GoodsID");
                    DataRow[] drsDiff = dtGoodsOn.Select("DifferentQty >0 or DifferentQty <0");
                    if (dtGoodsOn.Rows.Count > 0)
                    {
                        if (drsDiff.Length > 0)
                        {
                            FormDiffBetweenBills frmAlart = new FormDiffBetweenBills(dtGoodsOn);
                            frmAlart.ShowDialog();
                            if (XtraMessageBox.Show("存在差异数，是否保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                #endregion
            }

            // Stock is checked for every bill type, after the type-1 comparison has been accepted.
            if (!CheckStock())
            {
                return;
            }

            string strBillID = beWMS_DeliveryAdvice.Text.Trim();
            // Passes the type code, _dsDelivery with its FreightInfo row, the bill id, the
            // logged-in user id and the picker and scanner user numbers typed on the form.
            WMS_Delivery.Save(strType, _dsDelivery, strBillID, Torvoza.Common.GlobalObject.UserID,
                txtDeliveryUserNo.Text.Trim(), txtScanUserNo.Text.Trim());

            // The bill id was read into strBillID before ClearUI empties beWMS_DeliveryAdvice, so
            // the log entry below still has it.
            ClearUI();
            this.CurrentEditStatus = FormBill.EditStatus.Browse;
            SetControlStatus(this.CurrentEditStatus);

            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, FileName, ModuleName, "保存",
                strBillID, "");
        }

        /// <summary>
        /// Loads the bill's goods and detail tables under the shared names GoodsTable and
        /// DetailTable and appends a quantity column to the detail. It then picks the key column
        /// the stock check matches on. Only warehouses configured for stock checking are tested;
        /// for the others it returns true. It returns false when BusinessControlComm.CheckStock
        /// rejects the quantities.
        /// </summary>
        public bool CheckStock()
        {
            DataSet ds = null;
            string strType = GenericCommon.SplitID(this.cboType.Text.Trim(), "-").Trim();
            string strBillID = this.beWMS_DeliveryAdvice.Text.Trim();

            string strColumnName = "";
            #region 检查库存
            switch (strType)
            {
                case "1":
                    DataSet dsOrigin = WMS_DeliveryAdvice.SelectByID(strBillID);
                    DataSet dsOriginDetail = WMS_DeliveryAdvice.SelectBillDetailData(strBillID);
                    ds = new DataSet();
                    // For type 1 the header table is added first, so ds.Tables[1] in the stock
                    // query below is GoodsTable.
                    ds.Tables.Add(dsOrigin.Tables["WMS_DeliveryAdvice"].Copy());
                    ds.Tables.Add(dsOriginDetail.Tables["GoodsTable"].Copy());
                    ds.Tables.Add(dsOriginDetail.Tables["DetailTable"].Copy());
                    BusinessCommon.BillDetailTableAppendQtyColumn(ds.Tables["DetailTable"], CacheManager.MaxSizeCount);

                    // A fresh query is used here, so its key column is still named ID and not the
                    // GoodsID used in the save comparison.
                    strColumnName = "ID";
                    break;
                case "2":
                    ds = Sorting.SelectByID(strBillID);
                    BusinessCommon.BillDetailTableAppendQtyColumn(ds.Tables["SortingDetail"], CacheManager.MaxSizeCount);

                    strColumnName = "SortingGoodsID";
                    // Renaming the type-specific tables lets the final check read GoodsTable and
                    // DetailTable with the same names for every bill type.
                    ds.Tables["SortingGoods"].TableName = "GoodsTable";
                    ds.Tables["SortingDetail"].TableName = "DetailTable";
                    break;
                case "3":
                    ds = ApplyOut.SelectByID(strBillID);
                    BusinessCommon.BillDetailTableAppendQtyColumn(ds.Tables["ApplyOutDetail"], CacheManager.MaxSizeCount);

                    strColumnName = "ApplyOutGoodsID";
                    ds.Tables["ApplyOutGoods"].TableName = "GoodsTable";
                    ds.Tables["ApplyOutDetail"].TableName = "DetailTable";
                    break;
                case "4":
                    ds = WarePuRenotice.SelectByID(strBillID);
                    BusinessCommon.BillDetailTableAppendQtyColumn(ds.Tables["PuRenoticeDetail"], CacheManager.MaxSizeCount);

                    strColumnName = "PuRenoticeGoodsID";
                    ds.Tables["PuRenoticeGoods"].TableName = "GoodsTable";
                    ds.Tables["PuRenoticeDetail"].TableName = "DetailTable";
                    break;             
            }

            // selWarehouse_No.Value holds the warehouse code, not the code/name text shown in the
            // control.
            if (BusinessCommon.WarehouseIsCheckStock(selWarehouse_No.Value.Trim()))
            {
                DataTable dtStock = null;
                DataTable dtGoods = BusinessCommon.ConvertBillGoodsTableParamater(ds.Tables[1]);
                DataSet dsGoods = GenericCommon.GetDataTableDataSet(dtGoods);

                // When the warehouse option "Ware_StockControlMode" is "0", the stock check uses
                // plain warehouse stock. Any other value uses usable stock, with the bill id in a
                // different argument per type: sixth for type 2, eighth for type 3, ninth for type
                // 4. Type 1 uses an overload with the id as fifth argument and takes the first
                // table of the returned DataSet.
                if (BusinessCommon.GetWarehouseOption("Ware_StockControlMode", selWarehouse_No.Value.Trim()) == "0")
                {
                    dtStock = Stock.GetWarehouseStock(selWarehouse_No.Value.Trim(), dsGoods);
                }
                else
                {
                    if (strType == "2")
                    {
                        dtStock = Stock.GetUsableStock(Torvoza.Common.GlobalObject.UserID, selWarehouse_No.Value.Trim(), null, "", dsGoods, strBillID, "", "");
                    }
                    else if (strType == "3")
                    {
                        dtStock = Stock.GetUsableStock(Torvoza.Common.GlobalObject.UserID, selWarehouse_No.Value.Trim(), null, "", dsGoods, "", "", strBillID);
                    }
                    else if (strType == "4")
                    {
                        dtStock = Stock.GetUsableStock(Torvoza.Common.GlobalObject.UserID, selWarehouse_No.Value.Trim(), null, "", dsGoods, "", "", "", strBillID, "");
                    }
                    else
                    {
                        dtStock = Stock.GetUsableStock(Torvoza.Common.GlobalObject.UserID, selWarehouse_No.Value.Trim(), "", dsGoods, strBillID, "").Tables[0];
                    }
                }

                if (!BusinessControlComm.CheckStock(dtStock, ds.Tables["GoodsTable"], ds.Tables["DetailTable"], strColumnName, false, false, selWarehouse_No.Value))
                {
                    return false;
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Creates an empty Goods table (BoxNo, Goods_No, Goods_Name, Quantity) and an empty Boxes
        /// table (BoxNo) in DsCurrent. The Goods columns are the ones AddGoodsQuantity reads and
        /// writes.
        /// </summary>
        private void MakeOriginTable()
        {
            DataTable dtBoxes = new DataTable("Boxes");
            dtBoxes.Columns.Add("BoxNo", typeof(string));

            DataTable dtGoods = new DataTable("Goods");
            dtGoods.Columns.Add("BoxNo", typeof(string));
            dtGoods.Columns.Add("Goods_No", typeof(string));
            dtGoods.Columns.Add("Goods_Name", typeof(string));
            dtGoods.Columns.Add("Quantity", typeof(int));

            DsCurrent.Tables.Add(dtGoods);
            DsCurrent.Tables.Add(dtBoxes);
        }

        /// <summary>
        /// Sums detail quantities per goods number into DsCurrent's Goods table. A goods number not
        /// yet present gets a new row that copies the detail's box, number, name and quantity; an
        /// existing row has the quantity added. Example: details for goods A with Quantity 3 in box
        /// B1 and 5 in box B2 end as one row with Quantity 8 and BoxNo B1.
        /// </summary>
        private void AddGoodsQuantity(DataTable dtBoxDetail)
        {
            foreach (DataRow drDetail in dtBoxDetail.Rows)
            {
                DataRow[] rows = DsCurrent.Tables["Goods"].Select("Goods_No = '" + ConvertService.ConvertToString(drDetail["Goods_No"]) + "'");
                DataRow drGoods = null;
                if (rows.Length == 0)
                {
                    // The new row is added before its fields are set. Later detail rows for the
                    // same goods number then find it through the Select above and accumulate into
                    // it.
                    drGoods = DsCurrent.Tables["Goods"].NewRow();
                    DsCurrent.Tables["Goods"].Rows.Add(drGoods);
                    drGoods["BoxNo"] = drDetail["BoxNo"];
                    drGoods["Goods_No"] = drDetail["Goods_No"];
                    drGoods["Goods_Name"] = drDetail["Goods_Name"];
                    drGoods["Quantity"] = drDetail["Quantity"];
                }
                else
                {
                    drGoods = rows[0];
                    drGoods["Quantity"] = ConvertService.ConvertToInt(drGoods["Quantity"]) + ConvertService.ConvertToInt(drDetail["Quantity"]);
                }
            }
        }

        /// <summary>
        /// Only a Yes to the confirmation, which defaults to No, discards the work. The form
        /// returns to Browse, the fields and grid are cleared, the four selectors lose their
        /// current rows and pending changes in _dsDelivery are rejected.
        /// </summary>
        private void ToolbarCancel_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("数据未保存，是否撤消？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.CurrentEditStatus = FormBill.EditStatus.Browse;
                SetControlStatus(this.CurrentEditStatus);

                ClearUI();

                selSupply.CurrentRow = null;
                selWarehouse_In.CurrentRow = null;
                selWarehouse_No.CurrentRow = null;
                selCustomer_ID.CurrentRow = null;
                _dsDelivery.RejectChanges();
            }
        }

        /// <summary>
        /// Closes the form only while no bill id is entered; with a bill chosen the click does
        /// nothing.
        /// </summary>
        private void ToolbarExit_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
                if (beWMS_DeliveryAdvice.Text == "")
                {
                    this.Close();
                }
        }

        /// <summary>
        /// Wired to the EDIT button. It switches to Edit mode and sets the plan date to the
        /// server's date.
        /// </summary>
        private void ToolbarNew_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CurrentEditStatus = FormBill.EditStatus.Edit;
            SetControlStatus(this.CurrentEditStatus);

            dePlanDate.DateTime = Generic.GetServerDate();
        }

        #endregion

        #region INIT

        /// <summary>
        /// ToolbarSetting must run first because SetControlStatus uses _BarManager. The combo items
        /// arrive later from the background worker, so the type-1 text is set directly. The handler
        /// is then called by hand, so the type-1 layout is applied whether or not setting Text
        /// raises SelectedIndexChanged.
        /// </summary>
        private void WMS_DeliveryByDeliveryAdviceForm_Load(object sender, EventArgs e)
        {
            ToolbarSetting();

            InitControls();

            SetControlStatus(this.CurrentEditStatus);
            this.cboType.Text = "1-发货计划";
            cboType_SelectedIndexChanged(null, null);
        }
        #endregion

        #region FUNCTION
        /// <summary>
        /// Browse makes the header and freight controls read-only but keeps the bill picker button
        /// and the grid enabled. Edit opens them again, except txtBoxCount and txtWeight, which
        /// stay read-only because they are computed from the grid. Select changes no controls.
        /// Every case ends by passing the status to the toolbar manager.
        /// </summary>
        private void SetControlStatus(FormBill.EditStatus currentEditStatus)
        {
            switch (currentEditStatus)
            {
                case FormBill.EditStatus.Browse:
                    GenericCommon.SetControlStatus(this.tableLayoutPanel1.Controls, false);
                    GenericCommon.SetControlStatus(this.tableLayoutPanel2.Controls, false);
                    this.txtFreightBillID.Properties.ReadOnly = true;
                    this.txtAddress.Properties.ReadOnly = true;
                    this.txtFreightCorp.Properties.ReadOnly = true;
                    this.txtFreightMode.Properties.ReadOnly = true;
                    this.txtReceiver.Properties.ReadOnly = true;
                    this.txtValueAmount.Properties.ReadOnly = true;
                    this.txtPremium.Properties.ReadOnly = true;
                    this.txtFreightCosts.Properties.ReadOnly = true;
                    this.txtInsurancePolicy.Properties.ReadOnly = true;
                    this.txtInsuranceCompany.Properties.ReadOnly = true;
                    this.txtFreightRemark.Properties.ReadOnly = true;
                    // The picker stays usable in Browse, but EditValueChanged ignores changes in
                    // Browse, so a bill picked then loads no boxes.
                    this.beWMS_DeliveryAdvice.Properties.Buttons[0].Enabled = true;
                    this.devGridControl1.Enabled = true;
                    this.cboType.Properties.ReadOnly = true;                    
                    break;
                case FormBill.EditStatus.Select:
                    break;
                case FormBill.EditStatus.Edit:
                    GenericCommon.SetControlStatus(this.tableLayoutPanel1.Controls, true);
                    GenericCommon.SetControlStatus(this.tableLayoutPanel2.Controls, true); 
                    this.dePlanDate.Properties.ReadOnly = false;
                    this.selCustomer_ID.Properties.ReadOnly = false;
                    this.selSupply.Properties.ReadOnly = false;
                    this.selWarehouse_In.Properties.ReadOnly = false;
                    this.selWarehouse_No.Properties.ReadOnly = false;
                    this.selWarehouse_In.Properties.Buttons[0].Enabled = true;
                    this.selWarehouse_In.Properties.Buttons[0].Enabled = true;
                    this.selCustomer_ID.Properties.Buttons[0].Enabled = true;
                    this.selSupply.Properties.Buttons[0].Enabled = true;
                    this.selWarehouse_No.Properties.Buttons[0].Enabled = true;
                    // Box count and weight are filled by beWMS_DeliveryAdvice_EditValueChanged
                    // from the grid, not typed.
                    this.txtBoxCount.Properties.ReadOnly = true;
                    this.txtWeight.Properties.ReadOnly = true;
                    this.txtFreightBillID.Properties.ReadOnly = false;
                    this.txtAddress.Properties.ReadOnly = false;
                    this.txtFreightCorp.Properties.ReadOnly = false;
                    this.txtFreightMode.Properties.ReadOnly = false;
                    this.txtReceiver.Properties.ReadOnly = false;
                    this.txtValueAmount.Properties.ReadOnly = false;
                    this.txtPremium.Properties.ReadOnly = false;
                    this.txtFreightCosts.Properties.ReadOnly = false;
                    this.txtInsurancePolicy.Properties.ReadOnly = false;
                    this.txtInsuranceCompany.Properties.ReadOnly = false;
                    this.txtFreightRemark.Properties.ReadOnly = false;
                    this.cboType.Properties.ReadOnly = false;
                    break;
            }

            this._BarManager.SetBarItemStatus(currentEditStatus);
        }

        /// <summary>
        /// 判断整张发货单是否为空
        /// </summary>
        /// <returns></returns>
        private bool IsAllEmpty()
        {
            // Only direct children of the freight panel whose exact type is TextEdit are checked.
            // The remark MemoEdit does not match that exact type, so text typed only in the remark
            // still counts as empty.
            foreach (Control ctrl in tableLayoutPanel2.Controls)
            {
                if (ctrl.GetType().Equals(typeof(TextEdit)))
                {
                    if (ctrl.Text.Trim() != "")
                    {
                        return false;
                    }
                }                
            }

            return true;
        }

        /// <summary>
        /// Binds the grid to the Boxes table of _dsDelivery and shows only the box number, manual
        /// number, quantity, weight and check box number columns, with sums on quantity and weight.
        /// Then it starts the background lookup load.
        /// </summary>
        private void InitControls()
        {
            this.xtraTabControl1.SelectedTabPageIndex = 0;

            #region
            // Loaded with an empty id; the Boxes rows are cleared right after, so the grid starts
            // empty while _dsDelivery already has its table layout.
            this._dsDelivery = WMS_DeliveryAdvice.SelectForDeliveryByID("");

            this.devGridControl1.DataSource = this._dsDelivery.Tables["Boxes"];
            this._dsDelivery.Tables["Boxes"].Clear();

            foreach (GridColumn col in this.devGridView1.Columns)
            {
                if (col.FieldName != "BoxNo" && col.FieldName != "Manual_ID"
                    && col.FieldName != "Quantity" && col.FieldName != "Weight" && col.FieldName != "CheckBoxNo")
                {
                    col.Visible = false;
                }
            }

            GenericCommon.GridViewSetCaption(this.devGridView1, "", new string[] { "BoxNo", "Manual_ID", "Quantity", "Weight", "CheckBoxNo" }, new string[] { "箱号", "手工号", "数量", "重量", "校验箱号" });
            this.devGridView1.Columns["Weight"].SummaryItem.SummaryType = SummaryItemType.Sum;

            this.devGridView1.Columns["Quantity"].SummaryItem.SummaryType = SummaryItemType.Sum;

            this.devGridView1.OptionsView.ColumnAutoWidth = true;
            #endregion

            this.InitData();
        }

        /// <summary>
        /// The lookup queries run in DoWork on a worker thread, and the completed handler fills the
        /// controls. Until it finishes, the selectors have no data and cboType has no items.
        /// </summary>
        private void InitData()
        {
            System.ComponentModel.BackgroundWorker backWorker = new System.ComponentModel.BackgroundWorker();
            backWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWorkerInitData_DoWork);
            backWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWorkerInitData_RunWorkerCompleted);
            backWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Collects the warehouse, customer, supplier and bill-type lists in one DataSet. The
        /// bill-type table is copied because Tables.Add needs a table not owned by another DataSet.
        /// </summary>
        private void backWorkerInitData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            DataTable dtWarehouse = BusinessCommon.GetWarehouseList(Torvoza.Common.GlobalObject.UserID, true);
            DataTable dtCustomer =BusinessCommon.GetCustomerList(Torvoza.Common.GlobalObject.UserID, true);
            DataTable dtSupplier = BusinessCommon.GetSupplierList(Torvoza.Common.GlobalObject.UserID, true);           
            DataTable dtDictLoadBillType = Torvoza.Fgs.Agent.Generic.SelectTableDataByID("DictLoadBillType", "", "ModuleID",
               "WMS_DeliveryByDeliveryAdvice");

            DataSet ds = Torvoza.Common.GenericCommon.GetDataTableDataSet(dtWarehouse);
            ds.Tables.Add(dtCustomer);
            ds.Tables.Add(dtSupplier);
            ds.Tables.Add(dtDictLoadBillType.Copy());
            e.Result = ds;
        }

        /// <summary>
        /// The tables are looked up by the names the list queries gave them: "Warehouse", "Supply",
        /// "Customer" and "DictLoadBillType". The warehouse list feeds both the shipping and the
        /// receiving warehouse selector.
        /// </summary>
        private void backWorkerInitData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            DataSet dsResult = (DataSet)e.Result;
            BusinessCommon.InitSelectWarehouse(Torvoza.Common.GlobalObject.UserID, true, null, this.selWarehouse_No, dsResult.Tables["Warehouse"]);
            BusinessCommon.InitSelectWarehouse(Torvoza.Common.GlobalObject.UserID, true, null, this.selWarehouse_In, dsResult.Tables["Warehouse"]);
            BusinessCommon.InitSelectSupplier(Torvoza.Common.GlobalObject.UserID, true, null, this.selSupply, dsResult.Tables["Supply"]);
            BusinessCommon.InitSelectCustomer(Torvoza.Common.GlobalObject.UserID, true, null, this.selCustomer_ID, dsResult.Tables["Customer"]);

            foreach (DataRow dr in dsResult.Tables["DictLoadBillType"].Rows)
            {
                // Items take the form Type-Description, for example "2-..." for type 2. The code
                // before "-" is what the rest of the form compares.
                this.cboType.Properties.Items.Add(ConvertService.ConvertToString(dr["Type"]) + "-" + ConvertService.ConvertToString(dr["Description"]));
            }
        }
        #endregion

        #region EVENT

        /// <summary>
        /// Ignored in Browse. It also fires when code empties the text, for example in
        /// cboType_SelectedIndexChanged, and then queries with an empty id. The grid and
        /// _dsDelivery are replaced only when the box query returns rows; otherwise they keep their
        /// previous content.
        /// </summary>
        private void beWMS_DeliveryAdvice_EditValueChanged(object sender, EventArgs e)
        {
            if (this.CurrentEditStatus == FormBill.EditStatus.Browse) return;

            string strBillID = this.beWMS_DeliveryAdvice.Text.Trim();
            string strType = GenericCommon.SplitID(this.cboType.Text.Trim(), "-");
            DataSet ds = WMS_Delivery.SelectBoxDataByID(strType, strBillID);
            ds.Tables[0].TableName = "Boxes";
            if (ds.Tables[0].Rows.Count > 0)
            {
                // _dsDelivery is reloaded for the chosen bill, so the FreightInfo table filled at
                // save belongs to this bill's dataset.
                this._dsDelivery = WMS_DeliveryAdvice.SelectForDeliveryByID(this.beWMS_DeliveryAdvice.Text.Trim());
                // CheckBoxNo is added when the query lacks it, because both the scan handler and
                // the save check read that column.
                if(!ds.Tables["Boxes"].Columns.Contains("CheckBoxNo"))
                    ds.Tables["Boxes"].Columns.Add("CheckBoxNo",typeof(System.String));
                DataTable dtOriginBox = ds.Tables["Boxes"];
                this.devGridControl1.DataSource = dtOriginBox;

                // PopulateColumns rebuilds the columns from the new table, so captions and sums
                // are set again here.
                this.devGridView1.PopulateColumns();
                GenericCommon.GridViewSetCaption(this.devGridView1, "", new string[] { "BoxNo", "Manual_ID", "Quantity", "Weight", "CheckBoxNo" }, new string[] { "箱号", "手工号", "数量", "重量", "校验箱号" });
                this.devGridView1.Columns["Weight"].SummaryItem.SummaryType = SummaryItemType.Sum;
                this.devGridView1.Columns["Quantity"].SummaryItem.SummaryType = SummaryItemType.Sum;
               
                // txtWeight shows the Weight column sum and txtBoxCount the number of box rows.
                // Three boxes weighing 2.5, 3 and 4.5 give 10 and 3.
                this.txtWeight.Text = ConvertService.ConvertToString(this.devGridView1.Columns["Weight"].SummaryItem.SummaryValue);

                this.txtBoxCount.Text = ConvertService.ConvertToString(dtOriginBox.Rows.Count); 
            }
            
            BusinessCommon.AddFilter("", "", null);
        }

        /// <summary>
        /// Empties the header and freight fields, disables SAVE, resets the plan date to the server
        /// date, clears every table in _dsDelivery and rebinds the grid to its Boxes table,
        /// dropping the table loaded for the last bill.
        /// </summary>
        private void ClearUI()
        {
            this.beWMS_DeliveryAdvice.Text = "";

            this._BarManager.GetBarItem(ToolbarItems.SAVE).Enabled = false;
            this.selCustomer_ID.EditValue = "";
            this.selWarehouse_No.EditValue = "";
            this.selWarehouse_In.EditValue = "";
            this.selSupply.EditValue = "";
            // The date is emptied here but set to the server date further down, so the server date
            // is what remains.
            this.dePlanDate.Text = "";
            this.txtBoxCount.Text = "";
            this.txtWeight.Text = "";
            this.txtFreightBillID.Text = "";
            this.txtAddress.Text = "";
            this.txtFreightCorp.Text = "";
            this.txtFreightMode.Text = "";
            this.txtReceiver.Text = "";
            this.txtValueAmount.Text = "";
            this.txtPremium.Text = "";
            this.txtFreightCosts.Text = "";
            this.txtInsurancePolicy.Text = "";
            this.txtInsuranceCompany.Text = "";
            this.txtFreightRemark.Text = "";
            this.txtInsurancePolicy.Text = "";
            this.txtInsuranceCompany.Text = "";
            this.txtFreightRemark.Text = "";
            this.txtDeliveryUserNo.Text = "";
            this.txtScanUserNo.Text = "";
            this.dePlanDate.DateTime = Generic.GetServerDate();
            foreach (Control ctrl in tableLayoutPanel2.Controls)
            {
                if (ctrl.GetType().Equals(typeof(TextEdit)))
                {
                    ctrl.Text = "";
                }
            }
            // Clear removes the rows of every table in _dsDelivery, including FreightInfo, while
            // keeping their columns for the next bill.
            this._dsDelivery.Clear();
            this.devGridControl1.DataSource = this._dsDelivery.Tables["Boxes"];
        }

        /// <summary>
        /// The bill list is filtered by the party that matches the type: the customer for types 1
        /// and 2, the receiving warehouse for type 3 and the supplier for type 4. A shipping
        /// warehouse is required. After a pick, the bill id, party, warehouse and date are copied
        /// into the header.
        /// </summary>
        private void beWMS_DeliveryAdvice_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string strType = GenericCommon.SplitID(cboType.Text.Trim(), "-");
            string strCustomer = "";
            switch (strType)
            {
                case "1":// 按发货计划发货 
                    strCustomer = selCustomer_ID.Value.Trim();
                    break;
                case "2":// 配货单发货
                    strCustomer = selCustomer_ID.Value.Trim(); 
                    break;
                case "3":// 按调拨单发货
                    strCustomer = selWarehouse_In.Value.Trim(); 
                    break;
                case "4":// 按要货单发货
                    strCustomer = selSupply.Value.Trim(); 
                    break;
            }

            if (selWarehouse_No.Text == "")
            {
                BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "请选择仓库！"), "");
                selWarehouse_No.Focus();
                return;
            }

            // The fourth argument is true when "显示未完成" (show unfinished) is unchecked.
            DataSet ds = WMS_Delivery.SelectByID(strType, selWarehouse_No.Value, strCustomer, chkCheck.Checked==false);
            if (cboType.Text == "")
            {
                BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "请选择单据类型！"), "");
                cboType.Focus();
                return;
            }
            SelectForm selectForm = new SelectForm();
            selectForm.FilterTable = ds.Tables[0];
            selectForm.FilterFieldID = "";
            selectForm.FilterTable = ds.Tables[0];
            switch (strType)
            {
                case "1":// 按发货计划发货                   
                    selectForm.FieldList = new String[] { "DeliveryAdviceID", "Manual_ID", "DeliveryAdviceDate", "Warehouse_No", "Warehouse_Na", "Customer_ID", "Abbrev", "Customer_Na", "ReceiveWarehouse_No", "ReceiveWarehouse_Na", "Supply_No", "Supply_Na", "Supply_Abv" };
                    selectForm.FieldCaptionList = new String[] { "单号", "手工单号", "日期", "仓库编号", "仓库简称", "店铺编号", "店铺简称", "店铺名称", "收货仓库编号", "收货仓库名称", "供应商编号", "供应商名称", "供应商简称" };
                    break;
                case "2":// 配货单发货
                    selectForm.FieldList = new String[] { "SortingID", "Manual_ID", "Warehouse_No", "Warehouse_Na", "Sorting_Date", "Customer_ID", "Abbrev", "Customer_Na" };
                    selectForm.FieldCaptionList = new String[] { "配货单号", "手工单号", "仓库编号", "仓库名称", "配货日期", "店铺编号", "店铺简称", "店铺名称" };
                    break;
                case "3":// 按调拨单发货   
                    selectForm.FieldList = new String[] { "ApplyoutID", "Manual_ID", "ToutWarehouse_no", "ToutWarehouse_na", "TinWarehouse_no", "TinWarehouse_na", "Esti_Date", "Mode" };
                    selectForm.FieldCaptionList = new String[] { "调出通知单", "手工单号", "调出仓库编号", "调出仓库名称", "调入仓库编号", "调入仓库名称", "日期", "结算方式" };
                    break;
                case "4":// 按要货单发货
                    selectForm.FieldList = new String[] { "PuReNoticeID", "Manual_ID", "Esti_Date", "Warehouse_no", "Warehouse_Na", "Supply_No", "Supply_Na", "Supply_Abv", "PriceType", "ReceiptMode" };
                    selectForm.FieldCaptionList = new String[] { "单号", "手工单号", "日期", "仓库编号", "仓库名称", "供应商编号", "供应商名称", "供应商简称", "价格类型", "退货方式" };
                    break;
            }
            selectForm.ShowDialog();

            // DataRowReturn is null when the dialog closes without a choice, and then nothing on
            // the form changes.
            if (selectForm.DataRowReturn != null)
            {
                // Renaming the type-specific id and date columns of the result table to
                // DeliveryAdviceID and DeliveryAdviceDate lets the reads below use one name for
                // every type.
                if (ds.Tables[0].Columns.Contains("ApplyoutID")) ds.Tables[0].Columns["ApplyoutID"].ColumnName = "DeliveryAdviceID";
                if (ds.Tables[0].Columns.Contains("PuRenoticeID")) ds.Tables[0].Columns["PuRenoticeID"].ColumnName = "DeliveryAdviceID";
                if (ds.Tables[0].Columns.Contains("SortingID")) ds.Tables[0].Columns["SortingID"].ColumnName = "DeliveryAdviceID";
                if (ds.Tables[0].Columns.Contains("Sorting_Date")) ds.Tables[0].Columns["Sorting_Date"].ColumnName = "DeliveryAdviceDate";
                if (ds.Tables[0].Columns.Contains("Esti_Date")) ds.Tables[0].Columns["Esti_Date"].ColumnName = "DeliveryAdviceDate";

                // Setting the text raises EditValueChanged, so in Edit mode the boxes load at this
                // point, before the selectors and date below are filled.
                this.beWMS_DeliveryAdvice.Text = ConvertService.ConvertToString(selectForm.DataRowReturn["DeliveryAdviceID"]);
                switch (strType)
                {
                    case "1":// 按发货计划发货
                       // EditValue is built as code + "/" + abbreviation to match the "/"
                       // Separator of the SelectControl. The type-2 account date check in save
                       // splits this text on "/" to get the customer code back.
                       selCustomer_ID.Value = ConvertService.ConvertToString(selectForm.DataRowReturn["Customer_ID"]);
                       selCustomer_ID.Display =ConvertService.ConvertToString(selectForm.DataRowReturn["Abbrev"]);
                       selCustomer_ID.EditValue = ConvertService.ConvertToString(selectForm.DataRowReturn["Customer_ID"]) +
                            "/" + ConvertService.ConvertToString(selectForm.DataRowReturn["Abbrev"]);

                        selWarehouse_No.Value = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_No"]);
                        selWarehouse_No.Display = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_Na"]);
                        selWarehouse_No.EditValue = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_No"]);
                        break;
                    case "2":// 配货单发货
                        selCustomer_ID.Value = ConvertService.ConvertToString(selectForm.DataRowReturn["Customer_ID"]);
                        selCustomer_ID.Display = ConvertService.ConvertToString(selectForm.DataRowReturn["Abbrev"]);
                        selCustomer_ID.EditValue = ConvertService.ConvertToString(selectForm.DataRowReturn["Customer_ID"]) +
                                "/" + ConvertService.ConvertToString(selectForm.DataRowReturn["Abbrev"]);

                        selWarehouse_No.Value = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_No"]);
                        selWarehouse_No.Display = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_Na"]);
                        selWarehouse_No.EditValue = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_No"]);
                        break;
                    case "3":// 按调拨单发货
                        // For transfer bills, the receiving warehouse comes from the transfer-in
                        // columns and the shipping warehouse from the transfer-out columns.
                        // Setting them raises the TextChanged checks that reject equal warehouses.
                        selWarehouse_In.Value = ConvertService.ConvertToString(selectForm.DataRowReturn["TinWarehouse_no"]);
                        selWarehouse_In.Display = ConvertService.ConvertToString(selectForm.DataRowReturn["TinWarehouse_na"]);
                        selWarehouse_In.EditValue = ConvertService.ConvertToString(selectForm.DataRowReturn["TinWarehouse_no"]) +
                            "/" + ConvertService.ConvertToString(selectForm.DataRowReturn["TinWarehouse_na"]);

                        selWarehouse_No.Value = ConvertService.ConvertToString(selectForm.DataRowReturn["ToutWarehouse_no"]);
                        selWarehouse_No.Display = ConvertService.ConvertToString(selectForm.DataRowReturn["ToutWarehouse_na"]);
                        break;
                    case "4":// 按要货单发货
                        selSupply.Value = ConvertService.ConvertToString(selectForm.DataRowReturn["Supply_No"]);
                        selSupply.Display = ConvertService.ConvertToString(selectForm.DataRowReturn["Supply_Abv"]);
                        selSupply.EditValue = ConvertService.ConvertToString(selectForm.DataRowReturn["Supply_No"]) + "/" + ConvertService.ConvertToString(selectForm.DataRowReturn["Supply_Abv"]);

                        selWarehouse_No.Value = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_No"]);
                        selWarehouse_No.Display = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_Na"]);
                        selWarehouse_No.EditValue = ConvertService.ConvertToString(selectForm.DataRowReturn["Warehouse_No"]);
                        break;
                }
                // For types 2 to 4 this reads the renamed Sorting_Date or Esti_Date column.
                this.dePlanDate.DateTime = (DateTime)selectForm.DataRowReturn["DeliveryAdviceDate"];
            }
        }

        /// <summary>
        /// The three party selectors share one cell, each docked to fill the same panel, and their
        /// labels overlap in another. Visibility alone decides which one shows: customer for types
        /// 1 and 2, receiving warehouse for 3, supplier for 4. Types 1 to 3 clear the supplier and
        /// receiving warehouse, type 4 clears the customer and receiving warehouse, and each known
        /// type clears the bill id. An unknown code changes nothing.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strType = GenericCommon.SplitID(this.cboType.Text.Trim(), "-");
            switch (strType)
            {
                case "1":// 按发货计划发货
                    label1.Visible = true;
                    this.selCustomer_ID.Visible = true;
                    label2.Visible = false;
                    this.selWarehouse_In.Visible = false;
                    label3.Visible = false;
                    this.selSupply.Visible = false;
                    selSupply.CurrentRow = null;
                    this.selSupply.EditValue = "";
                    selWarehouse_In.CurrentRow = null;
                    this.selWarehouse_In.EditValue = "";
                    this.beWMS_DeliveryAdvice.Text = "";
                    break;
                case "2":// 配货单发货
                    label1.Visible = true;
                    this.selCustomer_ID.Visible = true;
                    label2.Visible = false;
                    this.selWarehouse_In.Visible = false;
                    label3.Visible = false;
                    this.selSupply.Visible = false;
                    selSupply.CurrentRow = null;
                    this.selSupply.EditValue = "";
                    selWarehouse_In.CurrentRow = null;
                    this.selWarehouse_In.EditValue = "";
                    this.beWMS_DeliveryAdvice.Text = "";
                    break;
                case "3":// 按调拨单发货
                    label1.Visible = false;
                    this.selCustomer_ID.Visible = false;
                    label2.Visible = true;
                    this.selWarehouse_In.Visible = true;
                    label3.Visible = false;
                    this.selSupply.Visible = false;
                    selSupply.CurrentRow = null;
                    this.selSupply.EditValue = "";
                    selWarehouse_In.CurrentRow = null;
                    this.selWarehouse_In.EditValue = "";
                    this.beWMS_DeliveryAdvice.Text = "";
                    break;
                case "4":// 按要货单发货
                    label1.Visible = false;
                    this.selCustomer_ID.Visible = false;
                    label2.Visible = false;
                    this.selWarehouse_In.Visible = false;
                    label3.Visible = true;
                    this.selSupply.Visible = true;
                    selCustomer_ID.CurrentRow = null;
                    this.selCustomer_ID.EditValue = "";
                    selWarehouse_In.CurrentRow = null;
                    this.selWarehouse_In.EditValue = "";
                    this.beWMS_DeliveryAdvice.Text = "";
                    break;
            }
        }

        private void chkCheck_CheckedChanged(object sender, EventArgs e)
        {
           
        }       

        /// <summary>
        /// Rejects a shipping warehouse whose code equals the receiving warehouse's by clearing it,
        /// for example both "W01". The check runs only when both selectors show text.
        /// </summary>
        private void selWarehouse_No_TextChanged(object sender, EventArgs e)
        {
            if (this.selWarehouse_No.Text.Trim() != "" && this.selWarehouse_In.Text.Trim() != "")
            {
                if (this.selWarehouse_No.Value == this.selWarehouse_In.Value)
                {
                    BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "仓库与收货仓库不能相同！"), "");

                    // Emptying the text raises TextChanged again, but the empty-text guard above
                    // stops that second call.
                    this.selWarehouse_No.Text = "";
                    this.selWarehouse_No.Focus();
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Mirror of the shipping warehouse check; here the receiving warehouse is the one cleared
        /// and focused.
        /// </summary>
        private void selWarehouse_In_TextChanged(object sender, EventArgs e)
        {
            if (this.selWarehouse_No.Text.Trim() != "" && this.selWarehouse_In.Text.Trim() != "")
            {
                if (this.selWarehouse_No.Value == this.selWarehouse_In.Value)
                {
                    BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "仓库与收货仓库不能相同！"), "");

                    this.selWarehouse_In.Text = "";
                    this.selWarehouse_In.Focus();
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Handles only Enter and does nothing in Browse. A scan with no bill chosen is refused.
        /// Every grid row whose BoxNo equals the trimmed input gets that number in CheckBoxNo, so
        /// duplicate box rows are all marked. Rescanning a box rewrites the same value. The input
        /// is emptied after each attempt, ready for the next scan.
        /// </summary>
        private void txtBoxNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.CurrentEditStatus == FormBill.EditStatus.Browse) return;

                if (string.IsNullOrEmpty(this.beWMS_DeliveryAdvice.Text))
                {
                    BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "请选择指令单！"), "");
                    this.beWMS_DeliveryAdvice.Focus();
                    this.txtBoxNo.Text = "";
                    return;
                }

                if (string.IsNullOrEmpty(this.txtBoxNo.Text))
                    return;

                DataTable dtBoxes = devGridControl1.DataSource as DataTable;
                // The comparison uses the trimmed text, so input of only spaces passes the empty
                // check above but looks up an empty box number.
                DataRow[] drs = dtBoxes.Select("BoxNo = '" + this.txtBoxNo.Text.Trim() + "'");
                if (drs.Length > 0)
                {                  
                    foreach (DataRow dr in drs)
                    {
                        dr["CheckBoxNo"] = this.txtBoxNo.Text.Trim();
                    }
                    this.txtBoxNo.Text = "";
                }
                else
                {
                    BusinessCommon.ShowMessage(LanguageManager.GetLanguage("", "", "该箱与发货指令不符！"), "");

                    this.txtBoxNo.Text = "";
                }
            }
        }

        /// <summary>
        /// Page index 1 is the freight information tab, so switching to it puts the cursor in
        /// txtFreightMode, the first field of that tab.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (this.xtraTabControl1.SelectedTabPageIndex == 1)
            {
                this.txtFreightMode.Focus();
            }
        }
        #endregion
    }
}
