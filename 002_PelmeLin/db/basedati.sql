-- ClientManager's database (basedati.mdb), as a SQLite file read through the OleDb stand-in
-- (stubs/OleDb). Tables and columns are those that 002's SQL and its typed DataSet name; text
-- compares without regard to case, as Jet does (COLLATE NOCASE). This is the database as
-- installed, before UpdateDBClientManager (009) adds infoDB and the culture columns of tblNazioni.
-- Create: sqlite3 INSTALL/car/clientmanager/basedati.mdb < 002_PelmeLin/db/basedati.sql
PRAGMA foreign_keys = OFF;
BEGIN;

CREATE TABLE tblClienti (
	idCliente INTEGER PRIMARY KEY AUTOINCREMENT,
	Cognome TEXT(50) COLLATE NOCASE,
	Nome TEXT(50) COLLATE NOCASE,
	[Ragione Sociale] TEXT(100) COLLATE NOCASE,
	Indirizzo TEXT(100) COLLATE NOCASE,
	Citta TEXT(50) COLLATE NOCASE,
	Provincia TEXT(10) COLLATE NOCASE,
	Cap TEXT(10) COLLATE NOCASE,
	Nazione INT DEFAULT 0,
	Telefono TEXT(30) COLLATE NOCASE,
	Cellulare TEXT(30) COLLATE NOCASE,
	Email TEXT(100) COLLATE NOCASE,
	DataInserimento DATETIME
);

CREATE TABLE tblVeicoli (
	idVeicolo INTEGER PRIMARY KEY AUTOINCREMENT,
	Targa TEXT(20) COLLATE NOCASE,
	Telaio TEXT(30) COLLATE NOCASE,
	VarianteVeicolo TEXT(50) COLLATE NOCASE,
	Categoria TEXT(50) COLLATE NOCASE,
	Marca TEXT(50) COLLATE NOCASE,
	Modello TEXT(100) COLLATE NOCASE,
	Motorizzazione TEXT(100) COLLATE NOCASE,
	CodiceMotore TEXT(50) COLLATE NOCASE,
	Silhouette TEXT(50) COLLATE NOCASE,
	Periodo TEXT(50) COLLATE NOCASE,
	idCliente INT DEFAULT 0,
	DataInserimento DATETIME,
	Nazione INT DEFAULT 0,
	Notes TEXT(255) COLLATE NOCASE,
	Data_Immatricolazione TEXT(20) COLLATE NOCASE,
	Kilometri TEXT(20) COLLATE NOCASE,
	DataRevisione TEXT(20) COLLATE NOCASE,
	Alimentazione INT DEFAULT 0,
	carburante INT DEFAULT 0,
	carburante2 INT DEFAULT 0,
	Tempi INT DEFAULT 0,
	TubiScarico INT DEFAULT 0,
	DIS BIT DEFAULT 0,
	Autobus BIT DEFAULT 0,
	[Direttiva 70] BIT DEFAULT 0,
	[Direttiva 9439] BIT DEFAULT 0,
	Normative INT DEFAULT 0,
	Minimo TEXT(20) COLLATE NOCASE,
	MinimoAcc_min TEXT(20) COLLATE NOCASE,
	MinimoAcc_max TEXT(20) COLLATE NOCASE,
	Lambda TEXT(20) COLLATE NOCASE,
	Opacita TEXT(20) COLLATE NOCASE,
	idIntervento INT DEFAULT 0,
	pathid TEXT(50) COLLATE NOCASE
);

CREATE TABLE tblInterventi (
	idIntervento INTEGER PRIMARY KEY AUTOINCREMENT,
	idveicolo INT DEFAULT 0,
	Datains DATETIME,
	km TEXT(20) COLLATE NOCASE,
	idTipoIntervento INT DEFAULT 0,
	idProbsegnalato INT DEFAULT 0,
	Noteprobsegnalato TEXT(255) COLLATE NOCASE,
	idProbRiscontrato INT DEFAULT 0,
	noteprobRiscontrato TEXT(255) COLLATE NOCASE,
	idprobRisolto INT DEFAULT 0,
	NoteProbRisolto TEXT(255) COLLATE NOCASE,
	stato INT DEFAULT 1
);

-- DataProva is the test date as text YYYYMMDD (InputOutput.FData type 2).
CREATE TABLE tblProve (
	IDProva INTEGER PRIMARY KEY AUTOINCREMENT,
	DataProva TEXT(8) COLLATE NOCASE,
	IDTipoProva INT DEFAULT 0,
	IDVeicolo INT DEFAULT 0,
	SchemaVersion INT DEFAULT 0,
	OraInizio TEXT(10) COLLATE NOCASE,
	OraFine TEXT(10) COLLATE NOCASE,
	Esito INT DEFAULT 0,
	idIntervento INT DEFAULT 0,
	DataIns DATETIME DEFAULT (datetime('now','localtime'))
);

-- Valore and DatoTesto are widened to 200 by UpdateDBClientManager (Fase 2).
CREATE TABLE tblDati (
	IDDato INTEGER PRIMARY KEY AUTOINCREMENT,
	IDProva INT DEFAULT 0,
	IDTipoDato INT DEFAULT 0,
	IDTipoUnitaMisura INT DEFAULT 0,
	Valore TEXT(50) COLLATE NOCASE,
	Limite1 TEXT(20) COLLATE NOCASE,
	Limite2 TEXT(20) COLLATE NOCASE,
	Esito INT DEFAULT 0,
	DatoTesto TEXT(50) COLLATE NOCASE,
	UmaTesto TEXT(50) COLLATE NOCASE
);

CREATE TABLE tblHeadManutenzioni (
	idTestataManutenzione INTEGER PRIMARY KEY AUTOINCREMENT,
	idVeicolo INT DEFAULT 0,
	idIntervento INT DEFAULT 0,
	DataIns DATETIME,
	choise TEXT(255) COLLATE NOCASE,
	Tipo TEXT(255) COLLATE NOCASE
);

CREATE TABLE tblManutenzione (
	idManutenzione INTEGER PRIMARY KEY AUTOINCREMENT,
	idTestata INT DEFAULT 0,
	DataIns DATETIME,
	idAutodata INT DEFAULT 0,
	descrizione TEXT(255) COLLATE NOCASE,
	Stato INT DEFAULT 1
);

CREATE TABLE tblMateriali (
	IDMateriale INTEGER PRIMARY KEY AUTOINCREMENT,
	IDIntervento INT DEFAULT 0,
	Descrizione TEXT(255) COLLATE NOCASE,
	NomeFile TEXT(255) COLLATE NOCASE,
	DataIns DATETIME DEFAULT (datetime('now','localtime'))
);

-- The 27 culture columns ([ar-AE] ... [tr-TR]) are added by UpdateDBClientManager (Fasi 9-11).
CREATE TABLE tblNazioni (
	IDNazione INTEGER PRIMARY KEY AUTOINCREMENT,
	Sigla TEXT(5) COLLATE NOCASE,
	Descrizione TEXT(100) COLLATE NOCASE
);

-- One row per text and language (LCID 1040 Italian, 2057 English).
CREATE TABLE tblTraduzioni (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	IDTraduzione INT,
	LCID INT,
	Descrizione TEXT(100) COLLATE NOCASE,
	DataIns DATETIME DEFAULT (datetime('now','localtime')),
	OperatoreIns TEXT(50) COLLATE NOCASE,
	TabellaMaster TEXT(50) COLLATE NOCASE
);
CREATE UNIQUE INDEX tblTraduzioni_IDTraduzione_LCID ON tblTraduzioni (IDTraduzione, LCID);

CREATE TABLE tblTipoEsito (
	idTipoEsito INTEGER PRIMARY KEY,
	Descrizione TEXT(50) COLLATE NOCASE
);

CREATE TABLE tblTipoUnitaMisura (
	IDTipoUnitaMisura INTEGER PRIMARY KEY,
	UnitaMisura TEXT(20) COLLATE NOCASE
);

CREATE TABLE tblstatoIntervento (
	id INTEGER PRIMARY KEY,
	IDTraduzione INT
);

CREATE TABLE tblTipoIntervento (
	idTipoIntervento INTEGER PRIMARY KEY,
	IDTraduzione INT
);

CREATE TABLE tblProblemaSegnalato (
	id INTEGER PRIMARY KEY,
	IDTraduzione INT
);

CREATE TABLE tblProblemaRiscontrato (
	id INTEGER PRIMARY KEY,
	IDTraduzione INT
);

CREATE TABLE tblProblemaRisolto (
	id INTEGER PRIMARY KEY,
	IDTraduzione INT
);

CREATE TABLE tblRicambisti (
	IDRicambista INTEGER PRIMARY KEY,
	NomeSocieta TEXT(100) COLLATE NOCASE
);

CREATE TABLE tblTipoDato (
	IDTipoDato INTEGER PRIMARY KEY,
	Dato TEXT(100) COLLATE NOCASE,
	idTraduzione INT
);

CREATE TABLE tblTipoProva (
	IDTipoProva INTEGER PRIMARY KEY,
	Descrizione TEXT(100) COLLATE NOCASE,
	tp_gruppo INT DEFAULT 0,
	tp_tipo INT DEFAULT 0,
	IDTraduzione INT
);

-- Saved queries: each translated lookup by language (LCID).
CREATE VIEW qryTipoProva AS
	SELECT tblTipoProva.IDTipoProva, tblTraduzioni.LCID, tblTraduzioni.Descrizione
	FROM tblTipoProva INNER JOIN tblTraduzioni ON tblTipoProva.IDTraduzione = tblTraduzioni.IDTraduzione;

CREATE VIEW qryTipoDato AS
	SELECT tblTipoDato.IDTipoDato, tblTraduzioni.LCID, tblTraduzioni.Descrizione AS Dato
	FROM tblTipoDato INNER JOIN tblTraduzioni ON tblTipoDato.idTraduzione = tblTraduzioni.IDTraduzione;

CREATE VIEW qryStatoIntervento AS
	SELECT tblstatoIntervento.id, tblTraduzioni.LCID, tblTraduzioni.Descrizione
	FROM tblstatoIntervento INNER JOIN tblTraduzioni ON tblstatoIntervento.IDTraduzione = tblTraduzioni.IDTraduzione;

CREATE VIEW qryTipoIntervento AS
	SELECT tblTipoIntervento.idTipoIntervento, tblTraduzioni.LCID, tblTraduzioni.Descrizione
	FROM tblTipoIntervento INNER JOIN tblTraduzioni ON tblTipoIntervento.IDTraduzione = tblTraduzioni.IDTraduzione;

-- ---------------------------------------------------------------- lookup rows
INSERT INTO tblTraduzioni (IDTraduzione, LCID, Descrizione, OperatoreIns, TabellaMaster) VALUES
	(1, 1040, 'Italiano', 'SETUP', ''), (1, 2057, 'Italian', 'SETUP', ''),
	(2, 1040, 'Aperto', 'SETUP', 'tblstatoIntervento'), (2, 2057, 'Open', 'SETUP', 'tblstatoIntervento'),
	(3, 1040, 'Chiuso', 'SETUP', 'tblstatoIntervento'), (3, 2057, 'Closed', 'SETUP', 'tblstatoIntervento'),
	(4, 1040, 'Tagliando', 'SETUP', 'tblTipoIntervento'), (4, 2057, 'Service', 'SETUP', 'tblTipoIntervento'),
	(5, 1040, 'Riparazione', 'SETUP', 'tblTipoIntervento'), (5, 2057, 'Repair', 'SETUP', 'tblTipoIntervento'),
	(6, 1040, 'Revisione', 'SETUP', 'tblTipoIntervento'), (6, 2057, 'Inspection', 'SETUP', 'tblTipoIntervento'),
	(7, 1040, 'Diagnosi', 'SETUP', 'tblTipoIntervento'), (7, 2057, 'Diagnosis', 'SETUP', 'tblTipoIntervento'),
	(8, 1040, 'Nessuno', 'SETUP', 'tblProblemaSegnalato'), (8, 2057, 'None', 'SETUP', 'tblProblemaSegnalato'),
	(9, 1040, 'Motore irregolare', 'SETUP', 'tblProblemaSegnalato'), (9, 2057, 'Rough engine', 'SETUP', 'tblProblemaSegnalato'),
	(10, 1040, 'Spia accesa', 'SETUP', 'tblProblemaSegnalato'), (10, 2057, 'Warning light on', 'SETUP', 'tblProblemaSegnalato'),
	(11, 1040, 'Nessuno', 'SETUP', 'tblProblemaRiscontrato'), (11, 2057, 'None', 'SETUP', 'tblProblemaRiscontrato'),
	(12, 1040, 'Sensore guasto', 'SETUP', 'tblProblemaRiscontrato'), (12, 2057, 'Faulty sensor', 'SETUP', 'tblProblemaRiscontrato'),
	(13, 1040, 'Nessuno', 'SETUP', 'tblProblemaRisolto'), (13, 2057, 'None', 'SETUP', 'tblProblemaRisolto'),
	(14, 1040, 'Sensore sostituito', 'SETUP', 'tblProblemaRisolto'), (14, 2057, 'Sensor replaced', 'SETUP', 'tblProblemaRisolto'),
	(20, 1040, 'Analisi gas di scarico', 'SETUP', 'tblTipoProva'), (20, 2057, 'Exhaust gas analysis', 'SETUP', 'tblTipoProva'),
	(21, 1040, 'Opacimetro', 'SETUP', 'tblTipoProva'), (21, 2057, 'Opacity test', 'SETUP', 'tblTipoProva'),
	(22, 1040, 'Diagnosi elettronica', 'SETUP', 'tblTipoProva'), (22, 2057, 'Electronic diagnosis', 'SETUP', 'tblTipoProva'),
	(23, 1040, 'Ricarica climatizzatore', 'SETUP', 'tblTipoProva'), (23, 2057, 'Air conditioning recharge', 'SETUP', 'tblTipoProva'),
	(30, 1040, 'CO', 'SETUP', 'tblTipoDato'), (30, 2057, 'CO', 'SETUP', 'tblTipoDato'),
	(31, 1040, 'CO2', 'SETUP', 'tblTipoDato'), (31, 2057, 'CO2', 'SETUP', 'tblTipoDato'),
	(32, 1040, 'HC', 'SETUP', 'tblTipoDato'), (32, 2057, 'HC', 'SETUP', 'tblTipoDato'),
	(33, 1040, 'O2', 'SETUP', 'tblTipoDato'), (33, 2057, 'O2', 'SETUP', 'tblTipoDato'),
	(34, 1040, 'Lambda', 'SETUP', 'tblTipoDato'), (34, 2057, 'Lambda', 'SETUP', 'tblTipoDato'),
	(35, 1040, 'Giri motore', 'SETUP', 'tblTipoDato'), (35, 2057, 'Engine speed', 'SETUP', 'tblTipoDato'),
	(36, 1040, 'Temperatura olio', 'SETUP', 'tblTipoDato'), (36, 2057, 'Oil temperature', 'SETUP', 'tblTipoDato'),
	(37, 1040, 'Opacita', 'SETUP', 'tblTipoDato'), (37, 2057, 'Opacity', 'SETUP', 'tblTipoDato'),
	(38, 1040, 'Quantita refrigerante', 'SETUP', 'tblTipoDato'), (38, 2057, 'Refrigerant quantity', 'SETUP', 'tblTipoDato');

INSERT INTO tblstatoIntervento (id, IDTraduzione) VALUES (1, 2), (2, 3);
INSERT INTO tblTipoIntervento (idTipoIntervento, IDTraduzione) VALUES (1, 4), (2, 5), (3, 6), (4, 7);
INSERT INTO tblProblemaSegnalato (id, IDTraduzione) VALUES (0, 8), (1, 9), (2, 10);
INSERT INTO tblProblemaRiscontrato (id, IDTraduzione) VALUES (0, 11), (1, 12);
INSERT INTO tblProblemaRisolto (id, IDTraduzione) VALUES (0, 13), (1, 14);

INSERT INTO tblTipoEsito (idTipoEsito, Descrizione) VALUES (0, '-'), (1, 'Positivo'), (2, 'Negativo'), (3, 'Non valutato');

INSERT INTO tblTipoUnitaMisura (IDTipoUnitaMisura, UnitaMisura) VALUES
	(1, '%vol'), (2, 'ppm vol'), (3, 'rpm'), (4, 'gradi C'), (5, '-'), (6, 'm-1'), (7, 'g');

INSERT INTO tblTipoProva (IDTipoProva, Descrizione, tp_gruppo, tp_tipo, IDTraduzione) VALUES
	(1, 'Analisi gas di scarico', 1, 1, 20), (2, 'Opacimetro', 1, 2, 21), (3, 'Diagnosi elettronica', 2, 1, 22),
	(4, 'Ricarica climatizzatore', 3, 1, 23);

INSERT INTO tblTipoDato (IDTipoDato, Dato, idTraduzione) VALUES
	(1, 'CO', 30), (2, 'CO2', 31), (3, 'HC', 32), (4, 'O2', 33), (5, 'Lambda', 34), (6, 'Giri motore', 35),
	(7, 'Temperatura olio', 36), (8, 'Opacita', 37), (9, 'Quantita refrigerante', 38);

INSERT INTO tblNazioni (IDNazione, Sigla, Descrizione) VALUES
	(1, 'I', 'Italia'), (2, 'D', 'Germania'), (3, 'F', 'Francia'), (4, 'GB', 'Regno Unito'), (5, 'E', 'Spagna'),
	(6, 'A', 'Austria'), (7, 'CH', 'Svizzera');

INSERT INTO tblRicambisti (IDRicambista, NomeSocieta) VALUES (1, 'Ricambi Rossi S.r.l.');

-- A few sample customers and vehicles (pathid and VarianteVeicolo are set again by 009's Fase 8).
INSERT INTO tblClienti (idCliente, Cognome, Nome, [Ragione Sociale], Indirizzo, Citta, Provincia, Cap, Nazione, Telefono, Cellulare, Email, DataInserimento) VALUES
	(1, 'ROSSI', 'MARIO', '', 'Via Roma 1', 'Bologna', 'BO', '40100', 1, '051000000', '', 'mario.rossi@example.com', '2024-03-01 10:00:00'),
	(2, '', '', 'AUTOTRASPORTI BIANCHI', 'Via Emilia 20', 'Modena', 'MO', '41100', 1, '059000000', '', '', '2024-03-02 11:30:00');
INSERT INTO tblVeicoli (idVeicolo, Targa, Telaio, VarianteVeicolo, Categoria, Marca, Modello, Motorizzazione, CodiceMotore, Silhouette, Periodo, idCliente, DataInserimento, Nazione, Notes, Data_Immatricolazione, idIntervento, pathid) VALUES
	(1, 'AB123CD', 'ZFA18800000000001', '', 'Autovettura', 'FIAT', 'PUNTO', '1.2 8V', '188A4000', 'BERLINA 5P', '1999-2003', 1, '2024-03-01 10:05:00', 1, '', '15/04/2001', 0, 'OLD-1'),
	(2, 'EF456GH', 'WVWZZZ1JZ00000002', '', 'Autovettura', 'VOLKSWAGEN', 'GOLF', '1.9 TDI', 'ALH', 'BERLINA 3P', '1997-2003', 2, '2024-03-02 11:35:00', 1, '', '20/09/2000', 0, ''),
	(3, 'ZZ999ZZ', '', 'VARIANTE LIBERA', 'Autocarro', 'IVECO', 'DAILY', '2.8', '8140', 'FURGONE', '1996-1999', 2, '2024-03-02 11:40:00', 1, '', '', 0, 'OLD-3');

COMMIT;
