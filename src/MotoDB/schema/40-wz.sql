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
