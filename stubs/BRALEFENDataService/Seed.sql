-- Replacement BRALEFEN data server (stubs/BRALEFENDataService): its seeded database DEMO, run after Route.sql and Demo.sql (TeltaNor/src/Resources/Db):
-- the demo hierarchy split into two routes and an empty one, the route groups and responsibilities, and the MaintApp views the app queries.
-- GUID columns of the views compare with the collation GUID (braces and case ignored), as the app's SQL quotes them braced.
DELETE FROM Context;
DELETE FROM WorkReq;
DELETE FROM ReadingNote;
INSERT INTO Route (gPK, gObj, szHier, nDepth, gObjType, szID, szDescription, szBarcode) VALUES
  ('DE000001-0000-4000-8000-000000000100', '5E000000-0000-4000-8000-000000000002', '002', 3, '833D60D1-428A-40B3-0000-00000000047E', 'TANK', 'Dosing tank route', 'TANK'),
  ('DE000001-0000-4000-8000-000000000101', '5E000000-0000-4000-8000-000000000003', '003', 3, '833D60D1-428A-40B3-0000-00000000047E', 'YARD', 'Yard route (no points yet)', 'YARD');
UPDATE Route SET szHier = '002' || substr(szHier, 4) WHERE szHier = '001.002' OR szHier LIKE '001.002.%';
UPDATE Route SET szID = 'PUMP', szDescription = 'Cooling water pump route', szBarcode = 'PUMP', gObj = '5E000000-0000-4000-8000-000000000001' WHERE szHier = '001';

CREATE TABLE RouteGroup (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , szID                      TEXT     NOT NULL
    , szDescription             TEXT     NOT NULL
    , bAllowImpUpdate           BIT      NOT NULL
    , bPreventChange            BIT      NOT NULL
    , rvVersion                 TEXT     NOT NULL
);
CREATE TABLE RouteResponsibility (
      gPK                       TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , nSequence                 INTEGER  NOT NULL
    , szID                      TEXT     NOT NULL
    , szDescription             TEXT     NOT NULL
    , rvVersion                 TEXT     NOT NULL
);
-- The route (Route.gPK of a route row) in its group and responsibility.
CREATE TABLE RouteAssignment (
      gRoute                    TEXT     NOT NULL COLLATE NOCASE PRIMARY KEY
    , gRouteGroup               TEXT     NOT NULL COLLATE NOCASE
    , gRouteResponsibility      TEXT     NOT NULL COLLATE NOCASE
);
INSERT INTO RouteGroup VALUES ('5E0000A1-0000-4000-8000-000000000001', 'UTILITIES', 'Utilities', 1, 0, 'AAAAAAAAB9E=');
INSERT INTO RouteGroup VALUES ('5E0000A1-0000-4000-8000-000000000002', 'YARDS', 'Yards', 1, 0, 'AAAAAAAAB9F=');
INSERT INTO RouteResponsibility VALUES ('5E0000A2-0000-4000-8000-000000000001', 1, 'MECH', 'Mechanical inspection', 'AAAAAAAAB9I=');
INSERT INTO RouteAssignment SELECT gPK, '5E0000A1-0000-4000-8000-000000000001', '5E0000A2-0000-4000-8000-000000000001'
  FROM Route WHERE gObjType = '833D60D1-428A-40B3-0000-00000000047E';
UPDATE RouteAssignment SET gRouteGroup = '5E0000A1-0000-4000-8000-000000000002' WHERE gRoute = 'DE000001-0000-4000-8000-000000000101';

CREATE VIEW vwTblRouteGroup AS
  SELECT gPK COLLATE GUID AS gPK, szID, szDescription, bAllowImpUpdate, bPreventChange, rvVersion FROM RouteGroup;
CREATE VIEW vwTblListRouteResponsibility AS
  SELECT gPK COLLATE GUID AS gPK, nSequence, szID, szDescription, rvVersion FROM RouteResponsibility;
CREATE VIEW vwPointRoute AS
  SELECT r.gObj COLLATE GUID AS gPK, r.szID, r.szDescription, a.gRouteGroup COLLATE GUID AS gRouteGroup,
         a.gRouteResponsibility COLLATE GUID AS gRouteResponsibility
  FROM Route r JOIN RouteAssignment a ON a.gRoute = r.gPK;
