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
