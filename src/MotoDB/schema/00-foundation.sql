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
