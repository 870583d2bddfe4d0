-- MariaDB schema of the program: the tables and columns that the visible SQL of its screens uses.
CREATE TABLE IF NOT EXISTS MrmMacs (
  id INT AUTO_INCREMENT PRIMARY KEY
);
