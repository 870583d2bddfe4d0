-- Purchase-order list and document (RecordListControl, EditPanel), the drill-down popup (LookupPanel)
-- and the links popup (RecentPathPanel): the tables and columns their visible SQL uses.
CREATE TABLE IF NOT EXISTS supplier (
  id INT AUTO_INCREMENT PRIMARY KEY,
  cname VARCHAR(100),
  cid VARCHAR(30)
);

CREATE TABLE IF NOT EXISTS category (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100),
  code VARCHAR(30)
);

CREATE TABLE IF NOT EXISTS po (
  id INT AUTO_INCREMENT PRIMARY KEY,
  ponumber VARCHAR(30),
  poDate DATETIME,
  expDate DATETIME,
  isapproved INT NOT NULL DEFAULT 0,
  summary VARCHAR(250),
  supid INT,
  category INT NOT NULL DEFAULT 0,
  orderid INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS poitems (
  id INT AUTO_INCREMENT PRIMARY KEY,
  poid INT NOT NULL
);

CREATE TABLE IF NOT EXISTS siparisi (
  id INT AUTO_INCREMENT PRIMARY KEY,
  belge_icKodu INT,
  siparisler_ID INT,
  ym_ID INT,
  cins INT NOT NULL DEFAULT 0,
  durum INT NOT NULL DEFAULT 0,
  ym_stokKodu VARCHAR(50),
  miktar DOUBLE NOT NULL DEFAULT 0,
  siparis_miktari DOUBLE NOT NULL DEFAULT 0,
  uretilenmiktar DOUBLE NOT NULL DEFAULT 0,
  istenilenTeslim_tarihi DATETIME,
  Note VARCHAR(250)
);

CREATE TABLE IF NOT EXISTS birlesik (
  id INT AUTO_INCREMENT PRIMARY KEY,
  sid INT,
  ym_ID INT,
  durum INT NOT NULL DEFAULT 0,
  son DOUBLE NOT NULL DEFAULT 0,
  pl_batched INT NOT NULL DEFAULT 0,
  fantom INT NOT NULL DEFAULT 0,
  fantom_son DOUBLE NOT NULL DEFAULT 0,
  belge_id INT NOT NULL DEFAULT 0,
  belge_no VARCHAR(30),
  Code VARCHAR(50),
  ym_stokKodu VARCHAR(50),
  ym_stoktoplamcarpan DOUBLE NOT NULL DEFAULT 1,
  miktar DOUBLE NOT NULL DEFAULT 0,
  ychgir DOUBLE NOT NULL DEFAULT 0,
  tarih DATETIME
);

CREATE TABLE IF NOT EXISTS urun (
  ID INT,
  UKOD VARCHAR(50),
  BARKOD VARCHAR(50),
  tdate DATETIME,
  ambar4 DOUBLE NOT NULL DEFAULT 0
);

-- fecha is kept as the text the panel shows and writes back.
CREATE TABLE IF NOT EXISTS adjuntas (
  id INT AUTO_INCREMENT PRIMARY KEY,
  fkhistorial INT NOT NULL,
  adjunta VARCHAR(255),
  fecha VARCHAR(30)
);
