-- Stock definitions (RecordEditor2): products and the two price lists, told apart by tip, and the
-- manufacturer codes. Turkish text (tip 'Yurt Dışı', 'Yurt İçi') needs utf8mb4; tip is compared exactly.
CREATE TABLE IF NOT EXISTS stok_tanimlari (
  id INT AUTO_INCREMENT PRIMARY KEY,
  tip VARCHAR(50) COLLATE utf8mb4_bin,
  stok_kodu VARCHAR(255),
  kisa_acik VARCHAR(255),
  detayli_acik VARCHAR(255),
  uretici VARCHAR(255),
  ykn VARCHAR(255),
  kod VARCHAR(255),
  aktivasyon VARCHAR(255),
  tam_kart VARCHAR(255),
  tedarikci VARCHAR(255),
  urun_kodu VARCHAR(255),
  fiyat VARCHAR(255),
  para_birimi VARCHAR(255),
  giden_mesafe VARCHAR(255),
  gelen_kg DOUBLE,
  dhl_kod VARCHAR(255),
  kdv DOUBLE,
  aciklama TEXT,
  iskonto_1 DOUBLE,
  iskonto_2 DOUBLE,
  iskonto_3 DOUBLE,
  iskonto_4 DOUBLE,
  iskonto_5 DOUBLE,
  iskonto_6 DOUBLE,
  kategori VARCHAR(255),
  marj_yuzdesi DOUBLE
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS cari_list (
  id INT AUTO_INCREMENT PRIMARY KEY,
  aktif INT,
  tarih DATETIME,
  uretici_kodu VARCHAR(255)
) DEFAULT CHARSET=utf8mb4;
