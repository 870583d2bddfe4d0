-- The tables and columns of SearchPanel's visible SQL (the material/blank lookup that the bill of
-- materials opens). Items, RecordGridPanel2, OrderEntryPanel and CsvImportView keep all their SQL hidden.
CREATE TABLE IF NOT EXISTS z1 (
  Nt INT, MAT_NT INT, DemandQty DOUBLE, StoreQty DOUBLE,
  Uid VARCHAR(50), Name VARCHAR(100), Wh VARCHAR(50), Price DOUBLE, Material VARCHAR(100), Spec VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS MAT (
  Nt INT PRIMARY KEY, Uid VARCHAR(50), Name VARCHAR(100), Wh VARCHAR(50), Price DOUBLE, Money DOUBLE,
  Spec VARCHAR(100), defQty DOUBLE
);
CREATE TABLE IF NOT EXISTS MATROUTE (
  MAT_NT INT, ROUTE_NT INT
);
CREATE TABLE IF NOT EXISTS ROUTE (
  Nt INT PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS WH (
  Uid VARCHAR(50) PRIMARY KEY, Name VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS z2 (
  _key VARCHAR(20), Value VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS OT (
  MAT_NT INT, OtNo VARCHAR(50)
);
