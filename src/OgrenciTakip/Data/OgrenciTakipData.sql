CREATE TABLE IF NOT EXISTS OgrenciKayit (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Adi TEXT, Soyadi TEXT, Sinifi INTEGER, Subesi TEXT, Numarasi TEXT,
    Cinsiyeti TEXT, CepTelefonu TEXT);
CREATE TABLE IF NOT EXISTS SalonKayit (
    SalonAdi TEXT NOT NULL UNIQUE,
    Kapasite INTEGER);
CREATE TABLE IF NOT EXISTS GozetmenKayit (
    GozetmenAdi TEXT);
CREATE TABLE IF NOT EXISTS SinavKayit (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Adi TEXT, Soyadi TEXT, Sinifi INTEGER, Subesi TEXT, Numarasi TEXT, DersAdi TEXT,
    SalonAdi TEXT, SinavAdi TEXT, SinavTarihi DATETIME, SiraNo INTEGER, CepTelefonu TEXT);
