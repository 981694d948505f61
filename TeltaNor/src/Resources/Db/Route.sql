-- Route database (InspectMTData/R$NNNNNN/Route.db3), version 109.
-- Written from the app's readers and writers (Service/Rec*.cs, Model/tbl*Model.cs, the SQL in Model/).
-- Storage as Microsoft.Data.Sqlite reads and writes it:
--   g*   GUID   TEXT, upper-case "D" form (the app writes ToUpper(), its filters bind ToString(): COLLATE NOCASE)
--   b*   bool   INTEGER 0/1;  n*, i* short/int INTEGER;  f*, d* REAL;  sz* TEXT;  by*, arr* BLOB (arr*: raw float32)
--   dt*  DATETIME text 'yyyy-MM-dd HH:mm:ss', UTC;  dat* (and dt* of date-only parameters) unconverted
-- NOT NULL marks the columns the readers read without an IsDBNull check.

CREATE TABLE Version (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , iMTDBVersion              INTEGER  NOT NULL
    , iDBVersion                INTEGER  NOT NULL
);
-- iDBVersion 109 = Service.VersionDBInspectMT.Major; iMTDBVersion = Service.VersionDBMaintelligence.Major.
INSERT INTO Version (gPK, iMTDBVersion, iDBVersion) VALUES ('5E3A1C0D-7B21-4F0A-9C6E-000000000109', 1300, 109);

CREATE TABLE Context (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szDatabase                TEXT     NOT NULL
    , gDatabase                 TEXT     NOT NULL COLLATE NOCASE
    , szRoute                   TEXT     NOT NULL
    , gRoute                    TEXT     NOT NULL COLLATE NOCASE
    , dtCreated                 DATETIME NOT NULL
    , iFirmwareVersion          INTEGER  NOT NULL
    , gSession                  TEXT     NOT NULL COLLATE NOCASE
    , gCurrentPoint             TEXT              COLLATE NOCASE
    , gCurrentOpState           TEXT              COLLATE NOCASE
    , iFirstDayOfWeek           INTEGER  NOT NULL
    , szNote                    TEXT     NOT NULL
);

-- The hierarchy: route, equipment, component, subcomponent, point (gObjType); ancestors' szHier are prefixes.
CREATE TABLE Route (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gObj                      TEXT     NOT NULL COLLATE NOCASE
    , szHier                    TEXT     NOT NULL
    , nDepth                    INTEGER  NOT NULL
    , gObjType                  TEXT     NOT NULL COLLATE NOCASE
    , szID                      TEXT     NOT NULL
    , szDescription             TEXT     NOT NULL
    , szReadingType             TEXT
    , szBarcode                 TEXT
    , szUser                    TEXT
    , iFormID                   INTEGER
    , dtCurrent                 DATETIME
    , dtPrevious                DATETIME
    , nPreSkippedState          INTEGER
    , nCollectionState          INTEGER
    , gAlarmStatus              TEXT              COLLATE NOCASE
    , gPrevAlarmStatus          TEXT              COLLATE NOCASE
    , gDueStatus                TEXT              COLLATE NOCASE
    , dtDue                     DATETIME
    , dtOverdue                 DATETIME
);

-- The parameters of a point; gParam keys ReadingParam<Type> by nParamType.
CREATE TABLE Route_Param (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gRoute                    TEXT     NOT NULL COLLATE NOCASE
    , gParam                    TEXT     NOT NULL COLLATE NOCASE
    , nParamType                INTEGER  NOT NULL
    , nSequence                 INTEGER  NOT NULL
    , bModifiable               INTEGER  NOT NULL
    , fDefault                  REAL
    , szDefault                 TEXT
    , dtDefault                 DATETIME
    , datDefault                DATETIME
    , gSelectionOption          TEXT              COLLATE NOCASE
    , szFunction                TEXT
);

CREATE TABLE ReadingParamFloat (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szDesc                    TEXT     NOT NULL
    , gUnit                     TEXT     NOT NULL COLLATE NOCASE
    , szAltUnitDesc             TEXT     NOT NULL
    , nDecPlaces                INTEGER  NOT NULL
    , nGraphType                INTEGER
    , fLowRange                 REAL
    , fHighRange                REAL
    , nAlarmType                INTEGER
    , fCautionHi                REAL
    , fCriticalHi               REAL
    , fCautionLo                REAL
    , fCriticalLo               REAL
);

CREATE TABLE ReadingParamBool (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szDesc                    TEXT     NOT NULL
    , gAlarmStatusSelected      TEXT     NOT NULL COLLATE NOCASE
    , gAlarmStatusUnselected    TEXT     NOT NULL COLLATE NOCASE
);

CREATE TABLE ReadingParamText (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szDesc                    TEXT     NOT NULL
);

CREATE TABLE ReadingParamDateTime (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szDesc                    TEXT     NOT NULL
    , bDateOnly                 INTEGER  NOT NULL
    , dtMin                     DATETIME
    , dtMax                     DATETIME
);

CREATE TABLE ReadingParamSelectionGroup (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gSelectionGroup           TEXT     NOT NULL COLLATE NOCASE
);

CREATE TABLE ReadingParamVibe (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gFMaxSel                  TEXT     NOT NULL COLLATE NOCASE
    , gDataSaveType             TEXT     NOT NULL COLLATE NOCASE
    , gFilterType               TEXT     NOT NULL COLLATE NOCASE
    , gLinesResolution          TEXT     NOT NULL COLLATE NOCASE
    , nCollectionMethod         INTEGER  NOT NULL
    , gWindowType               TEXT     NOT NULL COLLATE NOCASE
    , gDetectionType            TEXT     NOT NULL COLLATE NOCASE
    , gSaveRawWaveFormType      TEXT     NOT NULL COLLATE NOCASE
    , gCalculatedSpeedType      TEXT     NOT NULL COLLATE NOCASE
    , fFullScale                REAL     NOT NULL
    , fDefinedSpeedHz           REAL     NOT NULL
);

CREATE TABLE SelectionGroup (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szDescription             TEXT     NOT NULL
    , nSelectionType            INTEGER  NOT NULL
);

CREATE TABLE SelectionOption (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gSelectionGroup           TEXT     NOT NULL COLLATE NOCASE
    , szDescription             TEXT     NOT NULL
    , nSequence                 INTEGER  NOT NULL
    , gAlarmStatusSelected      TEXT     NOT NULL COLLATE NOCASE
    , gAlarmStatusUnselected    TEXT     NOT NULL COLLATE NOCASE
);

-- bHistory 0: the current reading (the app's), 1: history (the server's).
CREATE TABLE Reading (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gRoute                    TEXT     NOT NULL COLLATE NOCASE
    , bHistory                  INTEGER  NOT NULL
    , dtCollected               DATETIME NOT NULL
    , szUser                    TEXT     NOT NULL
    , nCollectionState          INTEGER
    , gOpState                  TEXT              COLLATE NOCASE
);

CREATE TABLE ReadingDataFloat (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gReading                  TEXT     NOT NULL COLLATE NOCASE
    , gReadingParamFloat        TEXT     NOT NULL COLLATE NOCASE
    , fValue                    REAL     NOT NULL
    , gAlarmStatus              TEXT     NOT NULL COLLATE NOCASE
);

CREATE TABLE ReadingDataBool (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gReading                  TEXT     NOT NULL COLLATE NOCASE
    , gReadingParamBool         TEXT     NOT NULL COLLATE NOCASE
    , bValue                    INTEGER  NOT NULL
);

CREATE TABLE ReadingDataText (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gReading                  TEXT     NOT NULL COLLATE NOCASE
    , gReadingParamText         TEXT     NOT NULL COLLATE NOCASE
    , szValue                   TEXT     NOT NULL
);

CREATE TABLE ReadingDataDateTime (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gReading                  TEXT     NOT NULL COLLATE NOCASE
    , gReadingParamDateTime     TEXT     NOT NULL COLLATE NOCASE
    , bDateOnly                 INTEGER  NOT NULL
    , dtValue                   DATETIME
    , datValue                  DATETIME
);

CREATE TABLE ReadingDataSelectionOption (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gReading                  TEXT     NOT NULL COLLATE NOCASE
    , gReadingParamSelectionGroup TEXT   NOT NULL COLLATE NOCASE
    , gSelectionOption          TEXT     NOT NULL COLLATE NOCASE
    , bSelected                 INTEGER  NOT NULL
);

CREATE TABLE ReadingDataVibe (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gReading                  TEXT     NOT NULL COLLATE NOCASE
    , gReadingParamVibe         TEXT     NOT NULL COLLATE NOCASE
    , gFMaxSel                  TEXT     NOT NULL COLLATE NOCASE
    , gDataSaveType             TEXT     NOT NULL COLLATE NOCASE
    , gFilterType               TEXT     NOT NULL COLLATE NOCASE
    , gLinesResolution          TEXT     NOT NULL COLLATE NOCASE
    , nCollectionMethod         INTEGER  NOT NULL
    , gWindowType               TEXT     NOT NULL COLLATE NOCASE
    , gDetectionType            TEXT     NOT NULL COLLATE NOCASE
    , gSaveRawWaveFormType      TEXT     NOT NULL COLLATE NOCASE
    , gCalculatedSpeedType      TEXT     NOT NULL COLLATE NOCASE
    , fFullScale                REAL     NOT NULL
    , fCalculatedSpeedHz        REAL     NOT NULL
    , fRealSampleRate           REAL     NOT NULL
    , fRealFMax                 REAL     NOT NULL
    , arrFFT                    BLOB
    , arrTWF                    BLOB
);

-- nType 0 document, 1 image (photo), 2 FLIR thermal image, 3 Fluke thermal image; byData NULL for a file name only.
CREATE TABLE ReadingFile (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gReading                  TEXT     NOT NULL COLLATE NOCASE
    , nType                     INTEGER  NOT NULL
    , szFileName                TEXT     NOT NULL
    , byData                    BLOB
);

CREATE TABLE ReadingNote (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gRoute                    TEXT     NOT NULL COLLATE NOCASE
    , szNote                    TEXT     NOT NULL
);

-- nType 0 instruction, 1 alert.
CREATE TABLE PointNote (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gRoute                    TEXT     NOT NULL COLLATE NOCASE
    , nType                     INTEGER  NOT NULL
    , szNote                    TEXT     NOT NULL
);

CREATE TABLE PointFile (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gRoute                    TEXT     NOT NULL COLLATE NOCASE
    , gPointFileData            TEXT     NOT NULL COLLATE NOCASE
);

-- nType 0 document, 1 image.
CREATE TABLE PointFileData (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , nType                     INTEGER  NOT NULL
    , szFileName                TEXT     NOT NULL
    , byData                    BLOB     NOT NULL
);

CREATE TABLE PreDefNote (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szID                      TEXT     NOT NULL
    , szNote                    TEXT     NOT NULL
);

CREATE TABLE OpState (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szOpStateName             TEXT     NOT NULL
);

-- gObj is Route.gObj of the target; dtUploaded came with version 109 (Model/From108.cs).
CREATE TABLE WorkReq (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szWorkID                  TEXT
    , szWorkDesc                TEXT
    , datRequired               DATETIME
    , datAvailable              DATETIME
    , gPriority                 TEXT              COLLATE NOCASE
    , gObj                      TEXT              COLLATE NOCASE
    , gTargetType               TEXT              COLLATE NOCASE
    , szTargetID                TEXT
    , szTargetDesc              TEXT
    , szTargetBarCode           TEXT
    , szTargetLocationDesc      TEXT
    , szUserID                  TEXT
    , szContact                 TEXT
    , szTitle                   TEXT
    , szPhone                   TEXT
    , szEMail                   TEXT
    , szNote                    TEXT
    , dtUploaded                DATETIME
);

-- szData: JSON, an object or an array of objects (ViewModel/WorkOrdPageViewModel.cs).
CREATE TABLE WorkHist (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gObj                      TEXT     NOT NULL COLLATE NOCASE
    , szID                      TEXT     NOT NULL
    , szDescription             TEXT     NOT NULL
    , gProgress                 TEXT     NOT NULL COLLATE NOCASE
    , dtDate                    DATETIME NOT NULL
    , szData                    TEXT     NOT NULL
);

-- Localised names: one row per (gPK, nLangID).
CREATE TABLE Resource (
      gPK                       TEXT     NOT NULL COLLATE NOCASE
    , nLangID                   INTEGER  NOT NULL
    , szName                    TEXT     NOT NULL
    , PRIMARY KEY (gPK, nLangID)
);

CREATE TABLE ResourceGroup (
      gPK                       TEXT     NOT NULL COLLATE NOCASE
    , nLangID                   INTEGER  NOT NULL
    , szName                    TEXT     NOT NULL
    , szPrefix                  TEXT     NOT NULL
    , bBase                     INTEGER  NOT NULL
    , PRIMARY KEY (gPK, nLangID)
);

CREATE TABLE Resource_ResourceGroup (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gResource                 TEXT     NOT NULL COLLATE NOCASE
    , gResourceGroup            TEXT     NOT NULL COLLATE NOCASE
    , nSequence                 INTEGER  NOT NULL
);

CREATE TABLE Unit (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , nFlags                    INTEGER  NOT NULL
    , dFactor1                  REAL     NOT NULL
    , dFactor2                  REAL     NOT NULL
    , bActive                   INTEGER  NOT NULL
);

-- gPK is the unit (Unit.gPK, ReadingParamFloat.gUnit); one row per (gPK, nLangID).
CREATE TABLE UnitLanguage (
      gPK                       TEXT     NOT NULL COLLATE NOCASE
    , nLangID                   INTEGER  NOT NULL
    , szName                    TEXT     NOT NULL
    , szUnit                    TEXT     NOT NULL
    , PRIMARY KEY (gPK, nLangID)
);

CREATE TABLE UnitCategory (
      gPK                       TEXT     NOT NULL COLLATE NOCASE
    , nLangID                   INTEGER  NOT NULL
    , szName                    TEXT     NOT NULL
    , szCatPrefix               TEXT     NOT NULL
    , bBase                     INTEGER  NOT NULL
    , PRIMARY KEY (gPK, nLangID)
);

CREATE TABLE Unit_UnitCategory (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gUnit                     TEXT     NOT NULL COLLATE NOCASE
    , gUnitCategory             TEXT     NOT NULL COLLATE NOCASE
    , nSequence                 INTEGER  NOT NULL
);
