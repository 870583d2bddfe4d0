-- Goods receipts against purchase orders (the visible SQL of DisplayPanel.GoodsReceipt.cs) and the kanban slips (RecordGridView).
CREATE TABLE IF NOT EXISTS _hr (
  hr_id INT AUTO_INCREMENT PRIMARY KEY,
  hr_fecha DATETIME,
  hr_fecha_factura DATETIME,
  hr_depositoO INT,
  hr_ocodigo INT,
  hr_cosECOD VARCHAR(255),
  hr_cosDCOD VARCHAR(255),
  hr_prov1Codigo VARCHAR(50),
  hr_prov1Nombre VARCHAR(50),
  hr_prov2Codigo VARCHAR(50),
  hr_prov2Nombre VARCHAR(50),
  hr_usdv DOUBLE,
  hr_orden VARCHAR(50),
  hr_aforo VARCHAR(50),
  hr_repCod VARCHAR(50),
  hr_repDes VARCHAR(50),
  hr_facturable INT
);

CREATE TABLE IF NOT EXISTS _dr (
  d_unidad INT,
  d_cantidad DOUBLE,
  d_insumo INT,
  d_ordencompra INT,
  d_pendiente DOUBLE,
  d_monto DOUBLE,
  d_usdv DOUBLE,
  d_reubicacion VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS _sd (
  sd_insumo INT,
  sd_deposito INT,
  sd_cantidad DOUBLE,
  sd_ultMod DATETIME
);

CREATE TABLE IF NOT EXISTS _oc (
  oc_id INT AUTO_INCREMENT PRIMARY KEY,
  oc_EntPendiente DOUBLE,
  oc_entregada VARCHAR(2),
  oc_cantidadPendiente DOUBLE
);

CREATE TABLE IF NOT EXISTS _oca (
  oca_id INT AUTO_INCREMENT PRIMARY KEY,
  oca_cumplida INT,
  oca_estado INT,
  oca_fechaVencimiento DATETIME,
  oca_observaciones VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS _hst (
  h_insumo INT,
  h_fecha DATETIME,
  h_movAcCod VARCHAR(5),
  h_movId VARCHAR(50),
  h_cantidad DOUBLE,
  h_obs VARCHAR(255),
  h_stock DOUBLE,
  h_depositoD INT,
  h_usuario VARCHAR(50)
);

CREATE DATABASE IF NOT EXISTS piq CHARACTER SET utf8mb4;
CREATE TABLE IF NOT EXISTS piq.kanban (
  kanbanQty INT AUTO_INCREMENT PRIMARY KEY,
  prtqty INT,
  labelQty VARCHAR(50),
  prt_dt DATETIME,
  nohin_dt DATETIME,
  inusr VARCHAR(50),
  indate DATETIME,
  upusr VARCHAR(50),
  `update` DATETIME,
  ikeiflg INT
);

CREATE DATABASE IF NOT EXISTS iwo CHARACTER SET utf8mb4;
CREATE TABLE IF NOT EXISTS iwo.iwoprt (
  korderno INT,
  checkstatus INT
);
CREATE TABLE IF NOT EXISTS iwo.iwoprtmeisai (
  korderno INT,
  status INT
);
