-- UpdateDBClientManager's update database (the ConnUpd file, UpdDB.mdb), as a SQLite file read
-- through the OleDb stand-in (stubs/OleDb). It holds the source tables of the update phases:
-- tblTipoDato (Fase 3: IDs above 20 are added), tblTipoUnitaMisura (Fase 4), tblTipoProva (Fase 5:
-- IDs above 99), tblTraduzioni (Fase 6: Italian rows above 111), tblNewAuto (Fase 8: Pathid and
-- VarianteVeicolo by model data) and tblNazioni with its culture columns (Fasi 9-11).
-- Create: sqlite3 INSTALL/car/clientmanager/UpdDB.mdb < 009_UpdateDBClientManager/db/UpdDB.sql
BEGIN;

CREATE TABLE tblTipoDato (
	IDTipoDato INTEGER PRIMARY KEY,
	Dato TEXT(100) COLLATE NOCASE,
	idtraduzione INT
);
INSERT INTO tblTipoDato (IDTipoDato, Dato, idtraduzione) VALUES
	(1, 'CO', 30), (2, 'CO2', 31), (3, 'HC', 32), (4, 'O2', 33), (5, 'Lambda', 34), (6, 'Giri motore', 35),
	(7, 'Temperatura olio', 36), (8, 'Opacita', 37), (9, 'Quantita refrigerante', 38),
	(15, 'Riservato', 39), (21, 'Pressione pneumatici', 114), (22, 'Temperatura liquido', 115);

CREATE TABLE tblTipoUnitaMisura (
	IDTipoUnitaMisura INTEGER PRIMARY KEY,
	UnitaMisura TEXT(20) COLLATE NOCASE
);
INSERT INTO tblTipoUnitaMisura (IDTipoUnitaMisura, UnitaMisura) VALUES
	(1, '%vol'), (2, 'ppm vol'), (3, 'giri/min'), (4, 'gradi C'), (5, '-'), (6, 'm-1'), (7, 'g'), (8, 'bar'), (9, 'kPa');

CREATE TABLE tblTipoProva (
	IDTipoProva INTEGER PRIMARY KEY,
	Descrizione TEXT(100) COLLATE NOCASE,
	tp_gruppo INT DEFAULT 0,
	tp_tipo INT DEFAULT 0,
	IDTraduzione INT
);
INSERT INTO tblTipoProva (IDTipoProva, Descrizione, tp_gruppo, tp_tipo, IDTraduzione) VALUES
	(1, 'Analisi gas di scarico', 1, 1, 20), (2, 'Opacimetro', 1, 2, 21), (3, 'Diagnosi elettronica', 2, 1, 22),
	(4, 'Ricarica climatizzatore', 3, 1, 23), (100, 'Prova freni', 4, 1, 112), (101, 'Prova fari', 4, 2, 113);

CREATE TABLE tblTraduzioni (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	IDTraduzione INT,
	LCID INT,
	Descrizione TEXT(200) COLLATE NOCASE,
	DataIns DATETIME,
	OperatoreIns TEXT(50) COLLATE NOCASE,
	TabellaMaster TEXT(50) COLLATE NOCASE
);
INSERT INTO tblTraduzioni (IDTraduzione, LCID, Descrizione, DataIns, OperatoreIns, TabellaMaster) VALUES
	(20, 1040, 'Analisi gas di scarico', '2007-01-10 00:00:00', 'SETUP', 'tblTipoProva'),
	(112, 1040, 'Prova freni', '2007-01-10 00:00:00', 'AGGIORNAMENTO', 'tblTipoProva'),
	(112, 2057, 'Brake test', '2007-01-10 00:00:00', 'AGGIORNAMENTO', 'tblTipoProva'),
	(113, 1040, 'Prova fari', '2007-01-10 00:00:00', 'AGGIORNAMENTO', 'tblTipoProva'),
	(113, 2057, 'Headlight test', '2007-01-10 00:00:00', 'AGGIORNAMENTO', 'tblTipoProva'),
	(114, 1040, 'Pressione pneumatici', '2007-01-10 00:00:00', 'AGGIORNAMENTO', 'tblTipoDato'),
	(115, 1040, 'Temperatura liquido di raffreddamento', '2007-01-10 00:00:00', 'AGGIORNAMENTO', 'tblTipoDato');

-- Vehicle models: a vehicle whose Categoria, Marca, Modello, Motorizzazione, CodiceMotore,
-- Silhouette (linea) and Periodo all match a row gets its ids as Pathid and its variante.
CREATE TABLE tblNewAuto (
	ids TEXT(50) COLLATE NOCASE,
	variante TEXT(100) COLLATE NOCASE,
	categoria TEXT(50) COLLATE NOCASE,
	marca TEXT(50) COLLATE NOCASE,
	modello TEXT(100) COLLATE NOCASE,
	motore TEXT(100) COLLATE NOCASE,
	codice_motore TEXT(50) COLLATE NOCASE,
	linea TEXT(50) COLLATE NOCASE,
	periodo TEXT(50) COLLATE NOCASE
);
INSERT INTO tblNewAuto (ids, variante, categoria, marca, modello, motore, codice_motore, linea, periodo) VALUES
	('P-0001', 'PUNTO 1.2 8V 60CV', 'Autovettura', 'FIAT', 'PUNTO', '1.2 8V', '188A4000', 'BERLINA 5P', '1999-2003'),
	('P-0002', 'GOLF IV 1.9 TDI 90CV', 'Autovettura', 'VOLKSWAGEN', 'GOLF', '1.9 TDI', 'ALH', 'BERLINA 3P', '1997-2003'),
	('P-0003', 'GOLF IV 1.9 TDI 110CV', 'Autovettura', 'VOLKSWAGEN', 'GOLF', '1.9 TDI', 'AHF', 'BERLINA 3P', '1997-2003');

CREATE TABLE tblNazioni (
	IDNazione INTEGER PRIMARY KEY,
	Sigla TEXT(5) COLLATE NOCASE,
	Descrizione TEXT(100) COLLATE NOCASE,
	[ar-AE] TEXT(200), [bg-BG] TEXT(200), [cs-CZ] TEXT(200), [da-DK] TEXT(200), [de-DE] TEXT(200),
	[el-GR] TEXT(200), [en-GB] TEXT(200), [es-ES] TEXT(200), [fa-IR] TEXT(200), [fi-FI] TEXT(200),
	[fr-FR] TEXT(200), [he-IL] TEXT(200), [hr-HR] TEXT(200), [hu-HU] TEXT(200), [ja-JP] TEXT(200),
	[it-IT] TEXT(200), [lt-LT] TEXT(200), [nl-NL] TEXT(200), [pl-PL] TEXT(200), [pt-PT] TEXT(200),
	[ro-RO] TEXT(200), [ru-RU] TEXT(200), [sr-Latn] TEXT(200), [sk-SK] TEXT(200), [sl-SI] TEXT(200),
	[sv-SE] TEXT(200), [tr-TR] TEXT(200)
);
INSERT INTO tblNazioni (IDNazione, Sigla, Descrizione, [de-DE], [en-GB], [es-ES], [fr-FR], [it-IT], [nl-NL], [pt-PT]) VALUES
	(1, 'I', 'Italia', 'Italien', 'Italy', 'Italia', 'Italie', 'Italia', 'Italië', 'Itália'),
	(2, 'D', 'Germania', 'Deutschland', 'Germany', 'Alemania', 'Allemagne', 'Germania', 'Duitsland', 'Alemanha'),
	(3, 'F', 'Francia', 'Frankreich', 'France', 'Francia', 'France', 'Francia', 'Frankrijk', 'França'),
	(4, 'GB', 'Regno Unito', 'Vereinigtes Königreich', 'United Kingdom', 'Reino Unido', 'Royaume-Uni', 'Regno Unito', 'Verenigd Koninkrijk', 'Reino Unido'),
	(5, 'E', 'Spagna', 'Spanien', 'Spain', 'España', 'Espagne', 'Spagna', 'Spanje', 'Espanha'),
	(6, 'A', 'Austria', 'Österreich', 'Austria', 'Austria', 'Autriche', 'Austria', 'Oostenrijk', 'Áustria'),
	(7, 'CH', 'Svizzera', 'Schweiz', 'Switzerland', 'Suiza', 'Suisse', 'Svizzera', 'Zwitserland', 'Suíça'),
	(8, 'P', 'Portogallo', 'Portugal', 'Portugal', 'Portugal', 'Portugal', 'Portogallo', 'Portugal', 'Portugal');
UPDATE tblNazioni SET [ru-RU] = 'Италия', [ja-JP] = 'イタリア', [el-GR] = 'Ιταλία', [ar-AE] = 'إيطاليا' WHERE IDNazione = 1;

COMMIT;
