-- Schema and sample data of the delivery program. The program makes its database from this script
-- when the file that App.config names is absent.

CREATE TABLE SysParameter (Name TEXT PRIMARY KEY, Value TEXT);
CREATE TABLE AccessRight (UserID TEXT, FunctionID TEXT, ItemName TEXT);
CREATE TABLE Warehouse (Warehouse_No TEXT PRIMARY KEY, Warehouse_Na TEXT, IsCheckStock INTEGER DEFAULT 0, IsStop INTEGER DEFAULT 0);
CREATE TABLE WarehouseOption (Warehouse_No TEXT, OptionName TEXT, OptionValue TEXT);
CREATE TABLE Customer (Customer_ID TEXT PRIMARY KEY, Abbrev TEXT, Customer_Na TEXT, AccountDate DATETIME, IsStop INTEGER DEFAULT 0);
CREATE TABLE Supply (Supply_No TEXT PRIMARY KEY, Supply_Na TEXT, Supply_Abv TEXT, IsStop INTEGER DEFAULT 0);
CREATE TABLE Goods (Goods_No TEXT PRIMARY KEY, Goods_Name TEXT);
CREATE TABLE DictLoadBillType (ModuleID TEXT, Type INTEGER, Description TEXT);
-- BillType 1 delivery plan, 2 sorting bill, 3 transfer-out bill, 4 supplier bill.
-- Status 0 open, 1 partly shipped, 2 shipped.
CREATE TABLE Bill (BillID TEXT PRIMARY KEY, BillType INTEGER, Manual_ID TEXT, BillDate DATETIME, Warehouse_No TEXT,
    Customer_ID TEXT, ReceiveWarehouse_No TEXT, Supply_No TEXT, Mode TEXT, PriceType TEXT, ReceiptMode TEXT, Status INTEGER DEFAULT 0);
CREATE TABLE BillDetail (BillID TEXT, Goods_No TEXT, SizeNo INTEGER, Qty INTEGER);
CREATE TABLE Box (BoxNo TEXT PRIMARY KEY, BillID TEXT, Manual_ID TEXT, Weight REAL);
CREATE TABLE BoxDetail (BoxNo TEXT, Goods_No TEXT, SizeNo INTEGER, Qty INTEGER);
-- Stock movements: the stock is the sum of Qty; a delivery adds its boxes' quantities negated.
CREATE TABLE Stock (Warehouse_No TEXT, Goods_No TEXT, SizeNo INTEGER, Qty INTEGER, BillID TEXT);
CREATE TABLE Delivery (DeliveryID INTEGER PRIMARY KEY AUTOINCREMENT, BillType INTEGER, BillID TEXT, UserID TEXT,
    DeliveryUserNo TEXT, ScanUserNo TEXT, DeliveryTime DATETIME);
CREATE TABLE FreightInfo (DeliveryAdviceID TEXT, FreightCorp TEXT, FreightMode TEXT, Address TEXT, Weight NUMERIC,
    BoxCount INTEGER, FreightCosts NUMERIC, FreightBillID TEXT, Premium NUMERIC, ValueAmount NUMERIC,
    InsuranceCompany TEXT, InsurancePolicy TEXT, FreightRemark TEXT, Receiver TEXT);
CREATE TABLE OperateLog (LogID INTEGER PRIMARY KEY AUTOINCREMENT, LogType INTEGER, FileName TEXT, ModuleName TEXT,
    Operate TEXT, BillID TEXT, Remark TEXT, UserID TEXT, LogTime DATETIME);

INSERT INTO SysParameter VALUES ('MaxSizeCount', '4');

INSERT INTO AccessRight VALUES ('SYSTEM', 'WMS_DeliveryByDeliveryAdvice', 'EDIT');
INSERT INTO AccessRight VALUES ('SYSTEM', 'WMS_DeliveryByDeliveryAdvice', 'SAVE');
INSERT INTO AccessRight VALUES ('SYSTEM', 'WMS_DeliveryByDeliveryAdvice', 'CANCEL');
INSERT INTO AccessRight VALUES ('SYSTEM', 'WMS_DeliveryByDeliveryAdvice', 'EXIT');

-- W01 and W03 check stock: W01 against the stock itself (mode 0), W03 against the usable stock.
INSERT INTO Warehouse VALUES ('W01', '总仓', 1, 0);
INSERT INTO Warehouse VALUES ('W02', '二号仓', 0, 0);
INSERT INTO Warehouse VALUES ('W03', '三号仓', 1, 0);
INSERT INTO WarehouseOption VALUES ('W01', 'Ware_StockControlMode', '0');
INSERT INTO WarehouseOption VALUES ('W03', 'Ware_StockControlMode', '1');

-- C03's account is closed up to a date after today.
INSERT INTO Customer VALUES ('C01', '东店', '东城专卖店', '2026-11-30', 0);
INSERT INTO Customer VALUES ('C02', '西店', '西城专卖店', NULL, 0);
INSERT INTO Customer VALUES ('C03', '南店', '南城专卖店', '2099-12-31', 0);

INSERT INTO Supply VALUES ('S01', '华纺服饰有限公司', '华纺', 0);
INSERT INTO Supply VALUES ('S02', '美衣制衣厂', '美衣', 0);

INSERT INTO Goods VALUES ('G01', 'T恤');
INSERT INTO Goods VALUES ('G02', '牛仔裤');
INSERT INTO Goods VALUES ('G03', '外套');

INSERT INTO DictLoadBillType VALUES ('WMS_DeliveryByDeliveryAdvice', 1, '发货计划');
INSERT INTO DictLoadBillType VALUES ('WMS_DeliveryByDeliveryAdvice', 2, '配货单');
INSERT INTO DictLoadBillType VALUES ('WMS_DeliveryByDeliveryAdvice', 3, '调拨单');
INSERT INTO DictLoadBillType VALUES ('WMS_DeliveryByDeliveryAdvice', 4, '要货单');

-- Delivery plans. DA001 is boxed as planned, DA002 is not; DA004 is partly shipped, DA006 shipped;
-- DA005 needs more G03 than W01 holds.
INSERT INTO Bill VALUES ('DA001', 1, 'M-DA001', '2026-12-01', 'W01', 'C01', NULL, NULL, NULL, NULL, NULL, 0);
INSERT INTO Bill VALUES ('DA002', 1, 'M-DA002', '2026-12-02', 'W01', 'C02', NULL, NULL, NULL, NULL, NULL, 0);
INSERT INTO Bill VALUES ('DA003', 1, 'M-DA003', '2026-12-03', 'W02', 'C01', NULL, NULL, NULL, NULL, NULL, 0);
INSERT INTO Bill VALUES ('DA004', 1, 'M-DA004', '2026-12-04', 'W01', 'C01', NULL, NULL, NULL, NULL, NULL, 1);
INSERT INTO Bill VALUES ('DA005', 1, 'M-DA005', '2026-12-05', 'W01', 'C02', NULL, NULL, NULL, NULL, NULL, 0);
INSERT INTO Bill VALUES ('DA006', 1, 'M-DA006', '2026-11-20', 'W01', 'C01', NULL, NULL, NULL, NULL, NULL, 2);
-- Sorting bills; SO003's customer C03 is closed past its date; SO004 ships without boxes.
INSERT INTO Bill VALUES ('SO001', 2, 'M-SO001', '2026-12-02', 'W01', 'C01', NULL, NULL, NULL, NULL, NULL, 0);
INSERT INTO Bill VALUES ('SO002', 2, 'M-SO002', '2026-12-03', 'W02', 'C02', NULL, NULL, NULL, NULL, NULL, 0);
INSERT INTO Bill VALUES ('SO003', 2, 'M-SO003', '2026-12-04', 'W01', 'C03', NULL, NULL, NULL, NULL, NULL, 0);
INSERT INTO Bill VALUES ('SO004', 2, 'M-SO004', '2026-12-05', 'W02', 'C02', NULL, NULL, NULL, NULL, NULL, 0);
-- Transfer-out bills; AO003 needs more G03 than W03 has left over PR002's need.
INSERT INTO Bill VALUES ('AO001', 3, 'M-AO001', '2026-12-02', 'W01', NULL, 'W02', NULL, '内部结算', NULL, NULL, 0);
INSERT INTO Bill VALUES ('AO002', 3, 'M-AO002', '2026-12-03', 'W02', NULL, 'W03', NULL, '内部结算', NULL, NULL, 0);
INSERT INTO Bill VALUES ('AO003', 3, 'M-AO003', '2026-12-04', 'W03', NULL, 'W01', NULL, '内部结算', NULL, NULL, 0);
-- Supplier bills.
INSERT INTO Bill VALUES ('PR001', 4, 'M-PR001', '2026-12-02', 'W01', NULL, NULL, 'S01', NULL, '进价', '退货', 0);
INSERT INTO Bill VALUES ('PR002', 4, 'M-PR002', '2026-12-03', 'W03', NULL, NULL, 'S02', NULL, '进价', '退货', 0);
INSERT INTO Bill VALUES ('PR003', 4, 'M-PR003', '2026-12-04', 'W02', NULL, NULL, 'S02', NULL, '进价', '换货', 0);

INSERT INTO BillDetail VALUES ('DA001', 'G01', 1, 2);
INSERT INTO BillDetail VALUES ('DA001', 'G01', 2, 3);
INSERT INTO BillDetail VALUES ('DA001', 'G02', 1, 1);
INSERT INTO BillDetail VALUES ('DA002', 'G01', 1, 5);
INSERT INTO BillDetail VALUES ('DA003', 'G01', 3, 1);
INSERT INTO BillDetail VALUES ('DA003', 'G03', 2, 2);
INSERT INTO BillDetail VALUES ('DA004', 'G02', 2, 1);
INSERT INTO BillDetail VALUES ('DA005', 'G03', 1, 50);
INSERT INTO BillDetail VALUES ('DA006', 'G01', 1, 1);
INSERT INTO BillDetail VALUES ('SO001', 'G01', 2, 1);
INSERT INTO BillDetail VALUES ('SO001', 'G02', 1, 1);
INSERT INTO BillDetail VALUES ('SO002', 'G02', 3, 2);
INSERT INTO BillDetail VALUES ('SO003', 'G01', 1, 1);
INSERT INTO BillDetail VALUES ('SO004', 'G01', 2, 1);
INSERT INTO BillDetail VALUES ('AO001', 'G01', 1, 1);
INSERT INTO BillDetail VALUES ('AO002', 'G02', 1, 2);
INSERT INTO BillDetail VALUES ('AO003', 'G03', 1, 3);
INSERT INTO BillDetail VALUES ('PR001', 'G02', 1, 1);
INSERT INTO BillDetail VALUES ('PR002', 'G03', 1, 4);
INSERT INTO BillDetail VALUES ('PR003', 'G01', 4, 2);

INSERT INTO Box VALUES ('BX001', 'DA001', 'MB001', 2.5);
INSERT INTO Box VALUES ('BX002', 'DA001', 'MB002', 1.5);
INSERT INTO Box VALUES ('BX003', 'DA002', 'MB003', 3);
INSERT INTO Box VALUES ('BX004', 'DA003', 'MB004', 2);
INSERT INTO Box VALUES ('BX005', 'DA004', 'MB005', 1);
INSERT INTO Box VALUES ('BX006', 'DA005', 'MB006', 20);
INSERT INTO Box VALUES ('BX101', 'SO001', 'MB101', 1.2);
INSERT INTO Box VALUES ('BX102', 'SO002', 'MB102', 1.4);
INSERT INTO Box VALUES ('BX103', 'SO003', 'MB103', 0.8);
INSERT INTO Box VALUES ('BX201', 'AO001', 'MB201', 0.6);
INSERT INTO Box VALUES ('BX202', 'AO002', 'MB202', 1.6);
INSERT INTO Box VALUES ('BX203', 'AO003', 'MB203', 3.3);
INSERT INTO Box VALUES ('BX301', 'PR001', 'MB301', 0.9);
INSERT INTO Box VALUES ('BX302', 'PR002', 'MB302', 4.4);
INSERT INTO Box VALUES ('BX303', 'PR003', 'MB303', 0.7);

INSERT INTO BoxDetail VALUES ('BX001', 'G01', 1, 2);
INSERT INTO BoxDetail VALUES ('BX001', 'G01', 2, 3);
INSERT INTO BoxDetail VALUES ('BX002', 'G02', 1, 1);
INSERT INTO BoxDetail VALUES ('BX003', 'G01', 1, 4);
INSERT INTO BoxDetail VALUES ('BX004', 'G01', 3, 1);
INSERT INTO BoxDetail VALUES ('BX004', 'G03', 2, 2);
INSERT INTO BoxDetail VALUES ('BX005', 'G02', 2, 1);
INSERT INTO BoxDetail VALUES ('BX006', 'G03', 1, 50);
INSERT INTO BoxDetail VALUES ('BX101', 'G01', 2, 1);
INSERT INTO BoxDetail VALUES ('BX101', 'G02', 1, 1);
INSERT INTO BoxDetail VALUES ('BX102', 'G02', 3, 2);
INSERT INTO BoxDetail VALUES ('BX103', 'G01', 1, 1);
INSERT INTO BoxDetail VALUES ('BX201', 'G01', 1, 1);
INSERT INTO BoxDetail VALUES ('BX202', 'G02', 1, 2);
INSERT INTO BoxDetail VALUES ('BX203', 'G03', 1, 3);
INSERT INTO BoxDetail VALUES ('BX301', 'G02', 1, 1);
INSERT INTO BoxDetail VALUES ('BX302', 'G03', 1, 4);
INSERT INTO BoxDetail VALUES ('BX303', 'G01', 4, 2);

INSERT INTO Stock VALUES ('W01', 'G01', 1, 10, NULL);
INSERT INTO Stock VALUES ('W01', 'G01', 2, 10, NULL);
INSERT INTO Stock VALUES ('W01', 'G01', 3, 10, NULL);
INSERT INTO Stock VALUES ('W01', 'G01', 4, 10, NULL);
INSERT INTO Stock VALUES ('W01', 'G02', 1, 10, NULL);
INSERT INTO Stock VALUES ('W01', 'G02', 2, 10, NULL);
INSERT INTO Stock VALUES ('W01', 'G03', 1, 10, NULL);
INSERT INTO Stock VALUES ('W02', 'G01', 3, 5, NULL);
INSERT INTO Stock VALUES ('W02', 'G02', 1, 5, NULL);
INSERT INTO Stock VALUES ('W03', 'G02', 1, 10, NULL);
INSERT INTO Stock VALUES ('W03', 'G03', 1, 5, NULL);
