-- Stock per warehouse location (TransactionEditor): locations, stock rows and movement rows.
CREATE TABLE IF NOT EXISTS pr_locations (
  code VARCHAR(20),
  name VARCHAR(100),
  p_locationfrom INT,
  p_locationto INT,
  p_description VARCHAR(250),
  p_master INT NOT NULL DEFAULT 0,
  p_do INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS inv_item_in_stocks (
  Reference INT NOT NULL,
  itemindex INT NOT NULL,
  qty DOUBLE NOT NULL DEFAULT 0,
  createby INT,
  modifby INT,
  modifdate DATETIME
);

CREATE TABLE IF NOT EXISTS inv_item_move (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Reference INT NOT NULL,
  moveDate DATETIME,
  moveType CHAR(2),
  moveDescr VARCHAR(250),
  qty DOUBLE,
  qtyUser VARCHAR(99),
  destQty DOUBLE,
  createby INT,
  modifby INT
);
