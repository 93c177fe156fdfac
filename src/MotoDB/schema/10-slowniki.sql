-- Dictionaries: currencies and rate tables, VAT rates, units, payment methods, factors, WZ priorities,
-- annotations, warehouses and the rights to them, GTU codes, the company's own data.

-- krajowa = 'T': the currency the rates are given in (its rate is 1); aktywna = 'N': no longer in use.
CREATE TABLE waluty (
	nr_waluty INTEGER PRIMARY KEY,
	nazwa TEXT NOT NULL,
	krajowa TEXT NOT NULL DEFAULT 'N',
	aktywna TEXT NOT NULL DEFAULT 'T'
);
INSERT INTO waluty (nr_waluty, nazwa, krajowa) VALUES (1, 'PLN', 'T');

-- Rate tables: rodzaj 'A' = NBP average rates, 'E' = export rates, 'D' = retail rates; data as yyyy-MM-dd.
CREATE TABLE kursy_tabele (
	tabela_id INTEGER PRIMARY KEY AUTOINCREMENT,
	rodzaj TEXT NOT NULL,
	numer TEXT NOT NULL DEFAULT '',
	data TEXT NOT NULL
);

CREATE TABLE kursy (
	tabela_id INTEGER NOT NULL,
	nr_waluty INTEGER NOT NULL,
	kurs NUMERIC NOT NULL,
	PRIMARY KEY (tabela_id, nr_waluty)
);

CREATE TABLE stawki_vat (
	nr_stawki_vat INTEGER PRIMARY KEY,
	nazwa TEXT NOT NULL,
	wartosc NUMERIC NOT NULL,
	domyslna TEXT NOT NULL DEFAULT 'N',
	zwolniona TEXT NOT NULL DEFAULT 'N'
);
INSERT INTO stawki_vat (nr_stawki_vat, nazwa, wartosc, domyslna, zwolniona) VALUES
	(1, '23%', 23, 'T', 'N'),
	(2, '8%', 8, 'N', 'N'),
	(3, '5%', 5, 'N', 'N'),
	(4, '0%', 0, 'N', 'N'),
	(5, 'zw', 0, 'N', 'T');

CREATE TABLE jednostki_miary (
	nr_jednostki_miary INTEGER PRIMARY KEY,
	nazwa TEXT NOT NULL
);
INSERT INTO jednostki_miary (nr_jednostki_miary, nazwa) VALUES (1, 'szt'), (2, 'kpl'), (3, 'l'), (4, 'kg');

-- Flags T/N. faktura, paragon, korekta_fa, korekta_pg: the document kinds the method may be chosen on;
-- natychmiastowa: paid at once; rozliczenia: 'F' = settled by an intermediary payer.
CREATE TABLE sposoby_platnosci (
	nr_sposobu_platnosci INTEGER PRIMARY KEY,
	nazwa TEXT NOT NULL,
	gotowka TEXT NOT NULL DEFAULT 'N',
	karta_platnicza TEXT NOT NULL DEFAULT 'N',
	rozliczenia TEXT NOT NULL DEFAULT 'N',
	aktualizacja_kasy TEXT NOT NULL DEFAULT 'N',
	natychmiastowa TEXT NOT NULL DEFAULT 'N',
	faktura TEXT NOT NULL DEFAULT 'T',
	paragon TEXT NOT NULL DEFAULT 'N',
	korekta_fa TEXT NOT NULL DEFAULT 'T',
	korekta_pg TEXT NOT NULL DEFAULT 'N'
);
-- 2 and 3 are cash and card: the invoice form drops them from the list above the card/cash limit.
-- ZamBaselinker is the method the details form looks up by name for online-shop orders.
INSERT INTO sposoby_platnosci (nr_sposobu_platnosci, nazwa, gotowka, karta_platnicza, aktualizacja_kasy, natychmiastowa, faktura, paragon, korekta_fa, korekta_pg) VALUES
	(1, 'Przelew', 'N', 'N', 'N', 'N', 'T', 'N', 'T', 'N'),
	(2, 'Gotówka', 'T', 'N', 'T', 'T', 'T', 'T', 'T', 'T'),
	(3, 'Karta płatnicza', 'N', 'T', 'N', 'T', 'T', 'T', 'T', 'T'),
	(4, 'ZamBaselinker', 'N', 'N', 'N', 'N', 'T', 'T', 'N', 'N');

CREATE TABLE faktorzy (
	nr_faktora INTEGER PRIMARY KEY,
	nazwa TEXT NOT NULL
);

CREATE TABLE priorytety_wz (
	priorytet_id INTEGER PRIMARY KEY,
	nazwa TEXT NOT NULL
);
INSERT INTO priorytety_wz (priorytet_id, nazwa) VALUES (1, 'Normalny');

-- rodzaj: the document kind the annotation is offered on ('F', 'FE', 'FST', ...); nr_waluty/kontr_id 0 = any.
CREATE TABLE adnotacje (
	adn_id INTEGER PRIMARY KEY AUTOINCREMENT,
	rodzaj TEXT NOT NULL,
	nazwa TEXT NOT NULL,
	tekst TEXT NOT NULL DEFAULT '',
	nr_waluty INTEGER NOT NULL DEFAULT 0,
	kontr_id INTEGER NOT NULL DEFAULT 0,
	skonto_terminowe TEXT NOT NULL DEFAULT 'N'
);

-- obsluga_terminali = 'T': WZs are released through warehouse terminals.
CREATE TABLE magazyny (
	nr_magazynu INTEGER PRIMARY KEY,
	nazwa TEXT NOT NULL,
	filia_id INTEGER NOT NULL,
	glowny TEXT NOT NULL DEFAULT 'N',
	aktywny TEXT NOT NULL DEFAULT 'T',
	obsluga_terminali TEXT NOT NULL DEFAULT 'N'
);
INSERT INTO magazyny (nr_magazynu, nazwa, filia_id, glowny) VALUES (1, 'Magazyn główny', 1, 'T');

-- The rights a user holds to a warehouse: uprawnienie is a name of MagazynyDostepne.UprawnienieMagazyn.
-- An administrator needs none.
CREATE TABLE magazyny_uprawnienia (
	uzyt_id INTEGER NOT NULL,
	nr_magazynu INTEGER NOT NULL,
	uprawnienie TEXT NOT NULL,
	PRIMARY KEY (uzyt_id, nr_magazynu, uprawnienie)
);

-- sprzedaz/zakup: offered on sales/purchase documents.
CREATE TABLE gtu_kody (
	kod TEXT PRIMARY KEY,
	opis TEXT NOT NULL,
	sprzedaz TEXT NOT NULL DEFAULT 'T',
	zakup TEXT NOT NULL DEFAULT 'N'
);
INSERT INTO gtu_kody (kod, opis, sprzedaz, zakup) VALUES
	('GTU_01', 'Napoje alkoholowe', 'T', 'T'),
	('GTU_02', 'Paliwa', 'T', 'T'),
	('GTU_03', 'Oleje opałowe i smarowe', 'T', 'T'),
	('GTU_04', 'Wyroby tytoniowe', 'T', 'T'),
	('GTU_05', 'Odpady', 'T', 'T'),
	('GTU_06', 'Urządzenia elektroniczne', 'T', 'T'),
	('GTU_07', 'Pojazdy i części samochodowe', 'T', 'T'),
	('GTU_08', 'Metale szlachetne i nieszlachetne', 'T', 'T'),
	('GTU_09', 'Leki i wyroby medyczne', 'T', 'T'),
	('GTU_10', 'Budynki, budowle i grunty', 'T', 'T'),
	('GTU_11', 'Uprawnienia do emisji gazów', 'T', 'T'),
	('GTU_12', 'Usługi niematerialne', 'T', 'T'),
	('GTU_13', 'Usługi transportowe i magazynowe', 'T', 'T'),
	('MPP', 'Mechanizm podzielonej płatności', 'T', 'T'),
	('FP', 'Faktura do paragonu', 'T', 'N');

-- The GTU codes set on a document; rodzaj is the document kind they were written for.
CREATE TABLE dokumenty_gtu (
	dok_id INTEGER NOT NULL,
	rodzaj TEXT NOT NULL,
	kod TEXT NOT NULL,
	uzyt_id INTEGER NOT NULL DEFAULT 0,
	PRIMARY KEY (dok_id, rodzaj, kod)
);

-- Additional VAT procedures of a purchase document (flags T/N).
CREATE TABLE dokumenty_zak_procedury_vat (
	dok_id INTEGER PRIMARY KEY,
	i_42 TEXT NOT NULL DEFAULT 'N',
	i_63 TEXT NOT NULL DEFAULT 'N',
	uzyt_id INTEGER NOT NULL DEFAULT 0
);

-- The company's own data: one row, filled in by the user.
CREATE TABLE dane_podmiotu (
	nazwa TEXT NOT NULL DEFAULT '',
	kod TEXT NOT NULL DEFAULT '',
	miasto TEXT NOT NULL DEFAULT '',
	ulica TEXT NOT NULL DEFAULT ''
);
INSERT INTO dane_podmiotu DEFAULT VALUES;

-- The WZs a warehouse terminal has taken to work on (the terminals write these rows).
CREATE TABLE wz_blokady_terminal (
	dok_id INTEGER PRIMARY KEY
);
