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
