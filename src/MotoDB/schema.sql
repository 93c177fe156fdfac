-- Foundation: users, their rights, global settings.
CREATE TABLE uzytkownicy (
	uzyt_id INTEGER PRIMARY KEY AUTOINCREMENT,
	login TEXT NOT NULL UNIQUE,
	nazwisko_imie TEXT NOT NULL DEFAULT '',
	admin INTEGER NOT NULL DEFAULT 0,
	aktywny INTEGER NOT NULL DEFAULT 1
);
INSERT INTO uzytkownicy (uzyt_id, login, nazwisko_imie, admin) VALUES (1, 'ADMIN', 'Administrator', 1);

-- The right codes (CLAkcja) each user holds.
CREATE TABLE prawa (
	uzyt_id INTEGER NOT NULL,
	kod TEXT NOT NULL,
	PRIMARY KEY (uzyt_id, kod)
);

CREATE TABLE ustawienia (
	klucz TEXT PRIMARY KEY,
	wartosc TEXT
);

-- The company's branches. komis = 'T': it sells on consignment; pobieranie_wz_komis = 'T': it fetches its
-- suppliers' consignment WZ; skanowanie_wz = 'T': WZ lines are released by scanning; aktywna = 'N': closed.
CREATE TABLE filie (
	filia_id INTEGER PRIMARY KEY,
	skrot TEXT NOT NULL,
	nazwa TEXT NOT NULL DEFAULT '',
	komis TEXT NOT NULL DEFAULT 'N',
	pobieranie_wz_komis TEXT NOT NULL DEFAULT 'N',
	skanowanie_wz TEXT NOT NULL DEFAULT 'N',
	aktywna TEXT NOT NULL DEFAULT 'T'
);
INSERT INTO filie (filia_id, skrot, nazwa, skanowanie_wz) VALUES (1, 'CENTRALA', 'Centrala', 'T');

-- A user's right to a branch: prawo 'F' = full.
CREATE TABLE filie_prawa (
	uzyt_id INTEGER NOT NULL,
	filia_id INTEGER NOT NULL,
	prawo TEXT NOT NULL,
	PRIMARY KEY (uzyt_id, filia_id)
);
INSERT INTO filie_prawa (uzyt_id, filia_id, prawo) VALUES (1, 1, 'F');

-- The administrator holds every right code that the program names.
INSERT INTO prawa (uzyt_id, kod) VALUES
	(1, 'DEA'), (1, 'DEP'), (1, 'DEU'), (1, 'DFK'), (1, 'DFP'), (1, 'DFS'), (1, 'DGK'), (1, 'DGP'), (1, 'DGS'), (1, 'DOP'),
	(1, 'DPK'), (1, 'DPS'), (1, 'DRK'), (1, 'DWF'), (1, 'FAF'), (1, 'FAO'), (1, 'FAP'), (1, 'FAU'), (1, 'FEA'), (1, 'FEN'),
	(1, 'FEU'), (1, 'FGK'), (1, 'FPN'), (1, 'FPP'), (1, 'FPU'), (1, 'FRN'), (1, 'HIS'), (1, 'HPO'), (1, 'KFN'), (1, 'KFO'),
	(1, 'KFP'), (1, 'KFU'), (1, 'KPN'), (1, 'KPP'), (1, 'KPR'), (1, 'KPU'), (1, 'KPY'), (1, 'KWK'), (1, 'MKA'), (1, 'MMN'),
	(1, 'MMP'), (1, 'PAF'), (1, 'PAP'), (1, 'PAU'), (1, 'PEA'), (1, 'PEN'), (1, 'PEU'), (1, 'PRC'), (1, 'PRS'), (1, 'PUS'),
	(1, 'PZN'), (1, 'PZO'), (1, 'PZP'), (1, 'PZU'), (1, 'REC'), (1, 'REE'), (1, 'ROM'), (1, 'RTR'), (1, 'RUI'), (1, 'RWN'),
	(1, 'RWP'), (1, 'RZE'), (1, 'RZP'), (1, 'RZU'), (1, 'SPK'), (1, 'SPM'), (1, 'SWD'), (1, 'SWK'), (1, 'SZK'), (1, 'WDO'),
	(1, 'WEN'), (1, 'WER'), (1, 'WPC'), (1, 'WUP'), (1, 'WWM'), (1, 'WZA'), (1, 'WZE'), (1, 'WZI'), (1, 'WZK'), (1, 'WZP'),
	(1, 'WZR'), (1, 'WZU'), (1, 'ZDN'), (1, 'ZDP'), (1, 'ZDU'), (1, 'ZWN'), (1, 'ZWP'), (1, 'ZWU'), (1, 'ZZP');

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

-- Contractors, articles, their stock and prices, bar codes, change history.

-- A contractor. The 'T'/'N' columns are read as the strings the code compares.
CREATE TABLE kontrahenci (
	kontr_id INTEGER PRIMARY KEY AUTOINCREMENT,
	skrot TEXT NOT NULL DEFAULT '',
	nazwa TEXT NOT NULL DEFAULT '',
	fiks TEXT NOT NULL DEFAULT '',
	nip TEXT NOT NULL DEFAULT '',
	f_nazwa TEXT NOT NULL DEFAULT '',
	f_ulica_nr TEXT NOT NULL DEFAULT '',
	f_kod TEXT NOT NULL DEFAULT '',
	f_miejscowosc TEXT NOT NULL DEFAULT '',
	f_panstwo TEXT NOT NULL DEFAULT '',
	email_1 TEXT NOT NULL DEFAULT '',
	rodzaj_kraj TEXT NOT NULL DEFAULT 'K',          -- K domestic, otherwise foreign
	nr_waluty INTEGER NOT NULL DEFAULT 1,
	nr_sposobu_platnosci INTEGER NOT NULL DEFAULT 1,
	nr_faktora INTEGER NOT NULL DEFAULT 0,
	termin_platnosci INTEGER NOT NULL DEFAULT 0,    -- days
	rodzaj_terminu_platnosci TEXT NOT NULL DEFAULT 'D',
	miesiac_platnosci INTEGER NOT NULL DEFAULT 0,
	dzien_platnosci INTEGER NOT NULL DEFAULT 0,
	rabat NUMERIC NOT NULL DEFAULT 0,               -- % off the retail price
	skonto NUMERIC NOT NULL DEFAULT 0,
	skonto_gotowka NUMERIC NOT NULL DEFAULT 0,
	wyliczanie_ujemnego_rabatu TEXT NOT NULL DEFAULT 'N',
	dokument_sprzedazy TEXT NOT NULL DEFAULT 'F',   -- F invoice, G receipt
	uwagi_na_fakturze TEXT NOT NULL DEFAULT 'N',
	uwagi_do_faktur TEXT NOT NULL DEFAULT '',
	blokada_sposobu_platnosci TEXT NOT NULL DEFAULT 'N',
	tylko_natychmiastowe_sp_plat TEXT NOT NULL DEFAULT 'N',
	tylko_dokument_sp TEXT NOT NULL DEFAULT 'N',
	pobieranie_faktur TEXT NOT NULL DEFAULT 'N',
	odbior_osobisty TEXT NOT NULL DEFAULT 'N',
	priorytet_id_wz INTEGER NOT NULL DEFAULT 1,
	detal TEXT NOT NULL DEFAULT 'N',                -- the retail (anonymous) customer
	techniczny TEXT NOT NULL DEFAULT 'N',
	nie_istnieje TEXT NOT NULL DEFAULT 'N',
	rodzaj_blokady TEXT NOT NULL DEFAULT '',        -- '' none, P payments overdue, Z blocked
	odblokowany_do TEXT,                            -- yyyy-MM-dd: a temporary unblock lasts through this day
	odblokowany_gotowka TEXT NOT NULL DEFAULT 'N',  -- blocked, but may buy for cash
	edycja_uzyt_id INTEGER NOT NULL DEFAULT 0       -- the user who holds it for editing, 0 none
);

-- The contractor's invoice data as it was up to a date (kept when the data change).
CREATE TABLE kontrahenci_historia (
	kontr_id INTEGER NOT NULL,
	data_do TEXT NOT NULL,                          -- yyyy-MM-dd: the last day these data held
	f_nazwa TEXT NOT NULL DEFAULT '',
	f_ulica_nr TEXT NOT NULL DEFAULT '',
	f_kod TEXT NOT NULL DEFAULT '',
	f_miejscowosc TEXT NOT NULL DEFAULT '',
	f_panstwo TEXT NOT NULL DEFAULT '',
	nip TEXT NOT NULL DEFAULT '',
	PRIMARY KEY (kontr_id, data_do)
);

-- An article.
CREATE TABLE artykuly (
	art_id INTEGER PRIMARY KEY AUTOINCREMENT,
	prefiks TEXT NOT NULL DEFAULT '',
	indeks TEXT NOT NULL,
	nazwa TEXT NOT NULL DEFAULT '',
	rodzaj TEXT NOT NULL DEFAULT 'T',               -- T goods, K deposit
	nr_stawki_vat INTEGER NOT NULL DEFAULT 1,
	il_sprzedazna NUMERIC NOT NULL DEFAULT 1,       -- the quantity it is sold in
	regeneracja_id INTEGER NOT NULL DEFAULT 0,      -- its regeneration core article, 0 none
	taryfa_celna TEXT NOT NULL DEFAULT '',
	kod_kraju TEXT,                                -- country of origin (the customs export's KOD KRAJU), NULL unknown
	waga NUMERIC NOT NULL DEFAULT 0,
	id_dostawcy_wiodacego INTEGER NOT NULL DEFAULT 0,  -- the contractor it is mostly bought from, 0 none
	UNIQUE (prefiks, indeks)
);

-- Retail net price of an article in a currency.
CREATE TABLE ceny (
	art_id INTEGER NOT NULL,
	nr_waluty INTEGER NOT NULL,
	cena_detaliczna NUMERIC NOT NULL DEFAULT 0,
	PRIMARY KEY (art_id, nr_waluty)
);

-- Stock of an article in a warehouse.
CREATE TABLE stany (
	art_id INTEGER NOT NULL,
	nr_magazynu INTEGER NOT NULL,
	stan_calkowity NUMERIC NOT NULL DEFAULT 0,
	stan_rezerwacji NUMERIC NOT NULL DEFAULT 0,
	stan_wz NUMERIC NOT NULL DEFAULT 0,
	cena_zakupu_fifo NUMERIC NOT NULL DEFAULT 0,
	lokalizacja TEXT NOT NULL DEFAULT '',
	PRIMARY KEY (art_id, nr_magazynu)
);

CREATE TABLE kody_kreskowe (
	kod TEXT PRIMARY KEY,
	art_id INTEGER NOT NULL
);
CREATE INDEX kody_kreskowe_art ON kody_kreskowe (art_id);

-- Changes of a record (tabela: the table's name as the forms give it, e.g. POZYCJA), shown by FmHistoria.
CREATE TABLE historia (
	hist_id INTEGER PRIMARY KEY AUTOINCREMENT,
	tabela TEXT NOT NULL,
	rekord_id INTEGER NOT NULL,
	data TEXT NOT NULL,                             -- yyyy-MM-dd HH:mm:ss
	uzyt_id INTEGER NOT NULL DEFAULT 0,
	pole TEXT NOT NULL DEFAULT '',
	wartosc_przed TEXT NOT NULL DEFAULT '',
	wartosc_po TEXT NOT NULL DEFAULT ''
);
CREATE INDEX historia_rekord ON historia (tabela, rekord_id);

-- Documents: sales/purchase headers (dokumenty_sp), warehouse headers (dokumenty_mag), their lines (pozycje),
-- series numbering, receivables, additional payment methods, annotations and download states.
-- Kinds (rodzaj) of sales documents (CLDokumentSp): F invoice, G receipt, K invoice correction, T receipt
-- correction, @ collective invoice, D/Q delivery (purchase invoice), { delivery correction, 6 proforma, Z ZD,
-- M MM (its PZ/WZ are warehouse documents of it), R/5 RW, N stock-taking plus.
-- Kinds of warehouse documents (CLDokumentMag): W WZ, 3 complaint WZ, X reservation, P PZ, B return, A shift,
-- 4 complaint PZ, J cancelled, ? ZT, V WZD, C shortages, * PwM, U/Y stock-taking (remanent).
-- Status: Z in preparation, W issued, S cancelled, I settled, N (MM) not accepted, P (delivery) in preparation.
CREATE TABLE dokumenty_sp (
	doksp_id INTEGER PRIMARY KEY AUTOINCREMENT,
	rodzaj TEXT NOT NULL,
	podtyp TEXT NOT NULL DEFAULT 'K',              -- K domestic, U EU, E export (the invoices tab's subtype filter)
	podrodzaj TEXT NOT NULL DEFAULT '',            -- list variant after '|': D 1 special; 'S' marks a checked delivery
	numer TEXT NOT NULL DEFAULT '',
	status TEXT NOT NULL DEFAULT 'Z',
	kontr_id INTEGER NOT NULL DEFAULT 0,
	filia_id INTEGER NOT NULL DEFAULT 1,
	uzyt_id INTEGER NOT NULL DEFAULT 0,
	nr_magazynu INTEGER NOT NULL DEFAULT 1,
	nr_magazynu_docelowego INTEGER NOT NULL DEFAULT 0,  -- MM: the target warehouse
	data_wystawienia TEXT NOT NULL,                -- yyyy-MM-dd HH:mm:ss
	data_transakcji TEXT,
	data_wprowadzenia TEXT,
	termin_platnosci TEXT,
	data_odbioru TEXT,
	netto NUMERIC NOT NULL DEFAULT 0,
	vat NUMERIC NOT NULL DEFAULT 0,
	kurs NUMERIC NOT NULL DEFAULT 1,
	nr_waluty INTEGER NOT NULL DEFAULT 1,
	id_tabeli_kursu INTEGER NOT NULL DEFAULT 0,
	skonto NUMERIC NOT NULL DEFAULT 0,             -- discount for early payment, % of the value
	uwagi TEXT NOT NULL DEFAULT '',
	drukowanie_uwag TEXT NOT NULL DEFAULT 'N',
	stan_wydrukowania TEXT NOT NULL DEFAULT 'N',
	znacznik INTEGER NOT NULL DEFAULT 0,           -- 0x1 has corrections, 0x2 invoice for a receipt, 0x4 shortages
	edycja_id INTEGER NOT NULL DEFAULT 0,          -- the user who holds it for editing, 0 none
	id_powiazanego INTEGER NOT NULL DEFAULT 0,     -- corrected document; a receipt's invoice; an invoice's receipt
	nr_korygowanej TEXT NOT NULL DEFAULT '',
	nr_dok_powiazanego TEXT NOT NULL DEFAULT '',
	docelowo TEXT NOT NULL DEFAULT '',
	dok_sprzedazy TEXT NOT NULL DEFAULT 'N',
	zafiskalizowany TEXT NOT NULL DEFAULT 'N',
	nr_fakt_dostawcy TEXT NOT NULL DEFAULT '',
	wartosc_fakt_dost NUMERIC NOT NULL DEFAULT 0,
	nr_sposobu_platnosci INTEGER NOT NULL DEFAULT 1,   -- transfer, as a contractor's
	pochodzenie_korekty TEXT NOT NULL DEFAULT '',
	tytul_korekty_id INTEGER NOT NULL DEFAULT 0,
	korekta_zbiorcza INTEGER NOT NULL DEFAULT 0,    -- 1: a collective correction (its lines correct several invoices)
	zbiorcza_id INTEGER NOT NULL DEFAULT 0,         -- a correction gathered into a collective correction (@): its id
	tytul_korekty TEXT NOT NULL DEFAULT '',
	nr_faktora INTEGER NOT NULL DEFAULT 0,
	pomijany_rotacja TEXT NOT NULL DEFAULT 'N',    -- T: left out of the turnover (rotation) reports
	numer_ksef TEXT NOT NULL DEFAULT '',
	url_ksef TEXT NOT NULL DEFAULT '',
	nr_przewozowy TEXT NOT NULL DEFAULT '',
	oznaczenia TEXT NOT NULL DEFAULT 'NN',         -- [0] M sent by mail, [1] S split payment
	systemowy INTEGER NOT NULL DEFAULT 0,
	external_id TEXT NOT NULL DEFAULT ''
);
CREATE INDEX dokumenty_sp_rodzaj ON dokumenty_sp (rodzaj, doksp_id);

CREATE TABLE dokumenty_mag (
	dokmag_id INTEGER PRIMARY KEY AUTOINCREMENT,
	rodzaj TEXT NOT NULL,
	podtyp TEXT NOT NULL DEFAULT '',
	podrodzaj TEXT NOT NULL DEFAULT '',            -- list variant after '|': X 2 special, X 4 complaint
	numer TEXT NOT NULL DEFAULT '',
	status TEXT NOT NULL DEFAULT 'Z',
	kontr_id INTEGER NOT NULL DEFAULT 0,
	filia_id INTEGER NOT NULL DEFAULT 1,
	uzyt_id INTEGER NOT NULL DEFAULT 0,
	nr_magazynu INTEGER NOT NULL DEFAULT 1,
	data_wystawienia TEXT NOT NULL,
	data_odbioru TEXT,
	netto NUMERIC NOT NULL DEFAULT 0,
	vat NUMERIC NOT NULL DEFAULT 0,
	kurs NUMERIC NOT NULL DEFAULT 1,
	nr_waluty INTEGER NOT NULL DEFAULT 1,
	id_tabeli_kursu INTEGER NOT NULL DEFAULT 0,
	skonto NUMERIC NOT NULL DEFAULT 0,
	uwagi TEXT NOT NULL DEFAULT '',
	drukowanie_uwag TEXT NOT NULL DEFAULT 'N',
	stan_wydrukowania TEXT NOT NULL DEFAULT 'N',
	znacznik INTEGER NOT NULL DEFAULT 0,           -- 0x4 shortages, 0x10, 0x20 cancelled, 0x40 realised, 0x100 has a return, 0x200
	edycja_id INTEGER NOT NULL DEFAULT 0,
	doksp_id INTEGER NOT NULL DEFAULT 0,           -- the sales/purchase document (or MM) it belongs to
	id_powiazanego INTEGER NOT NULL DEFAULT 0,     -- a linked warehouse document (shortages' WZ, PZK's PZ)
	nr_dok_powiazanego TEXT NOT NULL DEFAULT '',
	docelowo TEXT NOT NULL DEFAULT '',             -- WZ: F for invoice, G for receipt, M mixed, N undetermined
	dok_sprzedazy TEXT NOT NULL DEFAULT 'N',       -- R invoiced, A cancelled, T/N
	trasa TEXT NOT NULL DEFAULT '',
	external_id TEXT NOT NULL DEFAULT '',
	status_magazynowy INTEGER NOT NULL DEFAULT -1, -- StatusWydania of a WZ, -1 none
	priorytet_id INTEGER NOT NULL DEFAULT -1,      -- WZ priority (priorytety_wz), -1 none
	nr_zlecenia TEXT NOT NULL DEFAULT '',
	aktualizacja_pz TEXT NOT NULL DEFAULT 'NNN',   -- PZ: three T/N flags; [1] base prices, [2] orders (T current, S special, N none)
	nr_przewozowy TEXT NOT NULL DEFAULT '',
	systemowy INTEGER NOT NULL DEFAULT 0
);
CREATE INDEX dokumenty_mag_rodzaj ON dokumenty_mag (rodzaj, dokmag_id);

-- A line: of a warehouse document (dokmag_id), of a sales document (doksp_id), or of both (a WZ line invoiced).
-- A correction line keeps the corrected line (poz_id_korygowanej) and its values before the correction.
CREATE TABLE pozycje (
	poz_id INTEGER PRIMARY KEY AUTOINCREMENT,
	doksp_id INTEGER NOT NULL DEFAULT 0,
	dokmag_id INTEGER NOT NULL DEFAULT 0,
	art_id INTEGER NOT NULL,
	kontr_id INTEGER NOT NULL DEFAULT 0,
	ilosc NUMERIC NOT NULL DEFAULT 0,
	cena NUMERIC NOT NULL DEFAULT 0,               -- net unit price after the discount, in the document's currency
	podstawowa_cena_zbytu NUMERIC NOT NULL DEFAULT 0,
	rabat_procentowy NUMERIC NOT NULL DEFAULT 0,
	cena_zakupu NUMERIC NOT NULL DEFAULT 0,
	nr_stawki_vat INTEGER NOT NULL DEFAULT 1,
	nr_waluty_zbytu INTEGER NOT NULL DEFAULT 1,
	zmieniona_nazwa TEXT NOT NULL DEFAULT '',
	jednostka_miary TEXT NOT NULL DEFAULT 'szt.',
	docelowo TEXT NOT NULL DEFAULT 'F',
	sztywna_cena TEXT NOT NULL DEFAULT 'N',
	nr_magazynu_poz INTEGER NOT NULL DEFAULT 1,
	reg_id INTEGER NOT NULL DEFAULT 0,             -- the line of its regenerated core
	status TEXT NOT NULL DEFAULT 'Z',
	tylko_faktura TEXT NOT NULL DEFAULT 'N',
	uwagi TEXT NOT NULL DEFAULT '',
	nr_dostawcy TEXT NOT NULL DEFAULT '',
	nr_oryginalu TEXT NOT NULL DEFAULT '',
	poz_id_korygowanej INTEGER NOT NULL DEFAULT 0,
	ilosc_przed_korekta NUMERIC NOT NULL DEFAULT 0,
	cena_przed_korekta NUMERIC NOT NULL DEFAULT 0,
	poz_id_zrodla INTEGER NOT NULL DEFAULT 0,      -- ZD/return: the line it was returned from; a sale: the delivery (PZ) line its goods come from
	poz_id_nadrzednej INTEGER NOT NULL DEFAULT 0,  -- a deposit note line: the goods line it is the deposit of
	uzyt_id INTEGER NOT NULL DEFAULT 0,
	data_modyfikacji TEXT NOT NULL DEFAULT ''
);
CREATE INDEX pozycje_doksp ON pozycje (doksp_id);
CREATE INDEX pozycje_dokmag ON pozycje (dokmag_id);
CREATE INDEX pozycje_korygowanej ON pozycje (poz_id_korygowanej);

-- Pending reservation lines (the reservations window's "pending" list) are rows of pozycje with doksp_id 0 and
-- dokmag_id 0; sales' table oczekujace (oczek_id = their poz_id) keeps their reservation, status and date.

-- The last number given in a series: kind, branch and year.
CREATE TABLE numeracja (
	rodzaj TEXT NOT NULL,
	filia_id INTEGER NOT NULL,
	rok INTEGER NOT NULL,
	ostatni INTEGER NOT NULL,
	PRIMARY KEY (rodzaj, filia_id, rok)
);

-- The prefix of each kind's numbers (e.g. FV/1/2024); kinds not listed use their code.
CREATE TABLE numeracja_prefiksy (
	rodzaj TEXT PRIMARY KEY,
	prefiks TEXT NOT NULL
);
INSERT INTO numeracja_prefiksy (rodzaj, prefiks) VALUES
	('F', 'FV'), ('G', 'PA'), ('K', 'KF'), ('T', 'KP'), ('@', 'FZ'), ('D', 'FZK'), ('Q', 'FZW'), ('{', 'KFZ'),
	('6', 'PRO'), ('Z', 'ZD'), ('W', 'WZ'), ('3', 'WZR'), ('X', 'RZ'), ('P', 'PZ'), ('B', 'ZW'), ('A', 'PW'),
	('4', 'PZR'), ('M', 'MM'), ('R', 'RW'), ('5', 'RWS'), ('J', 'AN'), ('?', 'ZT'), ('V', 'WZD'), ('C', 'BR'),
	('*', 'PWM'), ('U', 'REM');

-- A receivable of an issued sales document; its payments are in splaty.
CREATE TABLE wierzytelnosci (
	wierz_id INTEGER PRIMARY KEY AUTOINCREMENT,
	doksp_id INTEGER NOT NULL,
	kwota NUMERIC NOT NULL,
	termin_platnosci TEXT NOT NULL,
	data_splaty TEXT,
	status TEXT NOT NULL DEFAULT 'N',              -- T paid, N open, C partly paid
	nr_przewozowy TEXT NOT NULL DEFAULT ''
);

-- The second payment method of a sales document and the amount paid by it.
CREATE TABLE dokumenty_sp_platnosci (
	doksp_id INTEGER PRIMARY KEY,
	nr_sposobu_platnosci INTEGER NOT NULL,
	wartosc NUMERIC NOT NULL
);

-- Annotations chosen for a document.
CREATE TABLE dokumenty_adnotacje (
	dok_id INTEGER NOT NULL,
	rodzaj TEXT NOT NULL,
	adn_id INTEGER NOT NULL,
	PRIMARY KEY (dok_id, rodzaj, adn_id)
);

-- Suppliers' online documents fetched for a delivery (F) or its WZ (W).
CREATE TABLE dokumenty_pobrania (
	dok_id INTEGER NOT NULL,
	rodzaj TEXT NOT NULL,
	status INTEGER NOT NULL,
	data TEXT,
	PRIMARY KEY (dok_id, rodzaj)
);

-- Errors that the module records (ZWInne.ZapiszBlad).
CREATE TABLE bledy (
	blad_id INTEGER PRIMARY KEY AUTOINCREMENT,
	data TEXT NOT NULL,
	uzyt_id INTEGER NOT NULL DEFAULT 0,
	tresc TEXT NOT NULL
);

-- The numbers of the documents made for an online shop order (external_id): its WZ, invoice and receipt.
CREATE TABLE zamowienia_zewnetrzne_dokumenty (
	external_id TEXT PRIMARY KEY,
	wz_number TEXT NOT NULL DEFAULT '',
	invoice_number TEXT NOT NULL DEFAULT '',
	receipe_number TEXT NOT NULL DEFAULT '',
	data TEXT
);

-- WZ scanning: the quantity scanned for each line of a goods-issue document, and the user who saved it last.
CREATE TABLE wz_pozycje_zeskanowane (
	poz_id INTEGER PRIMARY KEY,
	ilosc_zeskanowana NUMERIC NOT NULL DEFAULT 0,
	uzyt_id INTEGER
);

-- A WZ marked as scanned on the warehouse terminal, by whom and when.
CREATE TABLE wz_zeskanowane_terminal (
	dokmag_id INTEGER PRIMARY KEY,
	uzyt_id INTEGER NOT NULL,
	data TEXT NOT NULL
);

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

