-- Sales: cash registers and their KP/KW documents, payments of receivables, advances settled on invoices,
-- orders to suppliers, customers' pending demand, reservations sent by e-mail, reasons for deleting WZ lines.
-- Proformas (Rodzaj '6') and reservations (Rodzaj 'X') are rows of the documents' tables (dokumenty_sp,
-- dokumenty_mag, pozycje; 30-dokumenty.sql).

-- One register per branch; otwarta 'T' lets cash documents be issued, blokada is the amount blocked on it.
CREATE TABLE kasy (
	filia_id INTEGER PRIMARY KEY,
	otwarta TEXT NOT NULL DEFAULT 'T',
	blokada NUMERIC NOT NULL DEFAULT 0
);
INSERT INTO kasy (filia_id) VALUES (1);

-- KP (receipt) and KW (payout); the register's balance is their sum.
CREATE TABLE dokumenty_kasowe (
	dokkas_id INTEGER PRIMARY KEY AUTOINCREMENT,
	rodzaj TEXT NOT NULL,
	numer TEXT NOT NULL,
	filia_id INTEGER NOT NULL,
	dok_id INTEGER NOT NULL DEFAULT 0,
	numer_dokumentu TEXT NOT NULL DEFAULT '',
	kwota NUMERIC NOT NULL,
	kontr_id INTEGER NOT NULL DEFAULT 0,
	uzyt_id INTEGER NOT NULL,
	korekta TEXT NOT NULL DEFAULT 'N',
	data_wystawienia TEXT NOT NULL
);

CREATE TABLE splaty (
	splata_id INTEGER PRIMARY KEY AUTOINCREMENT,
	wierz_id INTEGER NOT NULL,
	kwota NUMERIC NOT NULL,
	rodzaj TEXT NOT NULL,
	data_splaty TEXT NOT NULL,
	kurs NUMERIC NOT NULL DEFAULT 1,
	zbiorcza TEXT NOT NULL DEFAULT 'N',
	nr_sposobu_platnosci INTEGER NOT NULL,
	uzyt_id INTEGER NOT NULL
);

CREATE TABLE zaliczki (
	zal_id INTEGER PRIMARY KEY AUTOINCREMENT,
	doksp_id_faktury INTEGER NOT NULL,
	numer_zaliczki TEXT NOT NULL,
	kwota NUMERIC NOT NULL
);

CREATE TABLE zamowienia (
	zam_id INTEGER PRIMARY KEY AUTOINCREMENT,
	numer TEXT NOT NULL,
	id_dostawcy INTEGER NOT NULL,
	dostawca_skrot TEXT NOT NULL DEFAULT '',
	nr_magazynu INTEGER NOT NULL,
	uzyt_id INTEGER NOT NULL,
	data_wystawienia TEXT NOT NULL,
	status TEXT NOT NULL DEFAULT 'O'
);

CREATE TABLE pozycje_zamowien (
	poz_zam_id INTEGER PRIMARY KEY AUTOINCREMENT,
	zam_id INTEGER NOT NULL,
	art_id INTEGER NOT NULL,
	ilosc NUMERIC NOT NULL,
	rabat NUMERIC NOT NULL DEFAULT 0,
	cena NUMERIC NOT NULL DEFAULT 0,
	rodzaj TEXT NOT NULL DEFAULT 'O',
	uwagi TEXT NOT NULL DEFAULT '',
	uzyt_id INTEGER NOT NULL,
	ilosc_sprzedazna NUMERIC NOT NULL DEFAULT 1,
	nr_magazynu INTEGER NOT NULL
);

-- Demand a reservation could not cover (a pending line): the line itself is a row of pozycje with doksp_id 0
-- and dokmag_id 0 (article, customer, quantity, price, warehouse, remarks); oczek_id is that row's poz_id.
-- dokmag_id is the reservation it came with; status 'O' waits, 'Z' is on an order to the supplier.
CREATE TABLE oczekujace (
	oczek_id INTEGER PRIMARY KEY,
	dokmag_id INTEGER NOT NULL DEFAULT 0,
	status TEXT NOT NULL DEFAULT 'O',
	data_wprowadzenia TEXT NOT NULL
);
CREATE INDEX oczekujace_dokmag ON oczekujace (dokmag_id);
CREATE TRIGGER pozycje_oczekujace_usun AFTER DELETE ON pozycje
BEGIN
	DELETE FROM oczekujace WHERE oczek_id = OLD.poz_id;
END;

-- The article of the transport cost line that ZWSprzedaz.DopiszKosztTransportu adds to a sales document.
INSERT INTO artykuly (art_id, prefiks, indeks, nazwa, rodzaj) VALUES (0, 'USL', 'TRANSPORT', 'Koszt transportu', 'U');

CREATE TABLE rezerwacje_wyslane (
	dokmag_id INTEGER PRIMARY KEY,
	data_wyslania TEXT NOT NULL
);

CREATE TABLE powody_usuniecia_wz (
	powod_id INTEGER PRIMARY KEY AUTOINCREMENT,
	dokmag_id INTEGER NOT NULL,
	poz_id INTEGER NOT NULL,
	powod TEXT NOT NULL,
	uzyt_id INTEGER NOT NULL,
	data_usuniecia TEXT NOT NULL
);
