-- Documents: sales/purchase headers (dokumenty_sp), warehouse headers (dokumenty_mag), their lines (pozycje),
-- series numbering, receivables, additional payment methods, annotations and download states.
-- Kinds (rodzaj) of sales documents (CLDokumentSp): F invoice, G receipt, K invoice correction, T receipt
-- correction, @ collective invoice, D/Q delivery (purchase invoice), { delivery correction, 6 proforma, Z ZD.
-- Kinds of warehouse documents (CLDokumentMag): W WZ, 3 complaint WZ, X reservation, P PZ, B return, A shift,
-- 4 complaint PZ, M MM, R/5 RW, J cancelled, ? ZT, V WZD, C shortages, * PwM, U stock-taking (remanent).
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
	nr_sposobu_platnosci INTEGER NOT NULL DEFAULT 0,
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
	nr_magazynu_docelowego INTEGER NOT NULL DEFAULT 0,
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
	doksp_id INTEGER NOT NULL DEFAULT 0,           -- the sales/purchase document it belongs to
	id_powiazanego INTEGER NOT NULL DEFAULT 0,     -- a linked warehouse document (MM's PZ/WZ, shortages' WZ, PZK's PZ)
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
