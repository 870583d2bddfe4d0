-- Purchase planning (OrderLinesControl) and stock commitments (DetailEditor): the tables and columns their visible SQL uses.

-- Item master of the purchase planning.
CREATE TABLE IF NOT EXISTS om03b (
  itemid INT NOT NULL PRIMARY KEY,
  PartNo VARCHAR(100) NOT NULL DEFAULT '',
  Description VARCHAR(255) NOT NULL DEFAULT '',
  ShowPartNo VARCHAR(100) NOT NULL DEFAULT ''
);

-- Purchase request / PO lines: om03b_0 the item, om03_0 the database index, intorderid the PO line a line is booked on,
-- poorderid/om02_1 the PO number and text, deliverydate the purchase date as days after requestdate.
CREATE TABLE IF NOT EXISTS om02 (
  id INT AUTO_INCREMENT PRIMARY KEY,
  intorderid INT NOT NULL DEFAULT 0,
  om03b_0 INT NOT NULL DEFAULT 0,
  om03_0 INT NOT NULL DEFAULT 0,
  poorderid INT NOT NULL DEFAULT 0,
  om02_1 VARCHAR(100) NOT NULL DEFAULT '',
  requestdate DATETIME NULL,
  qty DOUBLE NOT NULL DEFAULT 0,
  deliverydate INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS OrderRegelTypes (
  OrderRegelTypeID INT AUTO_INCREMENT PRIMARY KEY,
  IsLid INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS OrderRegels (
  OrderRegelID INT AUTO_INCREMENT PRIMARY KEY,
  OrderID INT NOT NULL DEFAULT 0,
  AdministratieID INT NOT NULL DEFAULT 0,
  LevertijdID DATETIME NULL,
  Vastgezet INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Werken (
  WerkID INT AUTO_INCREMENT PRIMARY KEY,
  WerkNr INT NOT NULL DEFAULT 0,
  ProductieorderID INT NOT NULL DEFAULT 0,
  AdministratieID INT NOT NULL DEFAULT 0,
  LevertijdID DATETIME NULL,
  Hoeveelheid DOUBLE NOT NULL DEFAULT 0,
  AantalVeranderd DOUBLE NOT NULL DEFAULT 0,
  BenodigdeHoeveelheid DOUBLE NOT NULL DEFAULT 0,
  OpgenomenHoeveelheid DOUBLE NOT NULL DEFAULT 0,
  Klantcode VARCHAR(100) NOT NULL DEFAULT '',
  Klant_po VARCHAR(100) NOT NULL DEFAULT '',
  Omschrijving VARCHAR(255) NOT NULL DEFAULT '',
  OmschrijvingOrder VARCHAR(255) NOT NULL DEFAULT '',
  IsOpen VARCHAR(10) NOT NULL DEFAULT '',
  Materiaalgroep_omschrijving VARCHAR(255) NOT NULL DEFAULT '',
  PakBreedte DOUBLE NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS WerkVoorraadMutaties (
  WerkVoorraadMutatieID INT AUTO_INCREMENT PRIMARY KEY,
  WerkID INT NOT NULL DEFAULT 0,
  AdministratieID INT NOT NULL DEFAULT 0
);
