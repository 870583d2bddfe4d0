-- MariaDB schema of the program: the tables and columns that the visible SQL of its screens uses.
CREATE TABLE IF NOT EXISTS MrmMacs (
  id INT AUTO_INCREMENT PRIMARY KEY
);

-- The version the database records; only "000" opens the main window.
CREATE TABLE IF NOT EXISTS DbVersion (
  Version VARCHAR(10) NOT NULL PRIMARY KEY
);
INSERT IGNORE INTO DbVersion (Version) VALUES ('000');
