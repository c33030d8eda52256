-- ACES.db: a small ACES-like vehicle table set read by aces_browser.AcesSelector.
-- Regenerate (from 003_BrariNixDroid/Assets): rm -f ACES.db dlvehicle.db && sqlite3 ACES.db < sql/aces.sql && sqlite3 dlvehicle.db < sql/dlvehicle.sql
CREATE TABLE Make (MakeID INTEGER PRIMARY KEY, MakeName TEXT NOT NULL);
CREATE TABLE Model (ModelID INTEGER PRIMARY KEY, ModelName TEXT NOT NULL);
CREATE TABLE SubModel (SubModelID INTEGER PRIMARY KEY, SubModelName TEXT NOT NULL);
CREATE TABLE BaseVehicle (BaseVehicleID INTEGER PRIMARY KEY, YearID INTEGER NOT NULL, MakeID INTEGER NOT NULL, ModelID INTEGER NOT NULL);
CREATE TABLE Vehicle (VehicleID INTEGER PRIMARY KEY, BaseVehicleID INTEGER NOT NULL, SubModelID INTEGER NOT NULL);
CREATE TABLE EngineBase (EngineBaseID INTEGER PRIMARY KEY, Liter TEXT NOT NULL, Cylinders INTEGER NOT NULL, BlockType TEXT NOT NULL);
CREATE TABLE EngineConfig (EngineConfigID INTEGER PRIMARY KEY, EngineBaseID INTEGER NOT NULL, EngineDesignation TEXT NOT NULL);
CREATE TABLE VehicleToEngineConfig (VehicleToEngineConfigID INTEGER PRIMARY KEY, VehicleID INTEGER NOT NULL, EngineConfigID INTEGER NOT NULL);

INSERT INTO Make VALUES (1, 'Chevrolet'), (2, 'Ford'), (3, 'Dodge');
INSERT INTO Model VALUES (1, 'Camaro'), (2, 'Mustang'), (3, 'F-150'), (4, 'Challenger');
INSERT INTO SubModel VALUES (1, 'SS'), (2, 'LT'), (3, 'ZL1'), (4, 'GT'), (5, 'EcoBoost'), (6, 'XLT'), (7, 'R/T'), (8, 'SRT 392'), (9, 'SXT');
INSERT INTO EngineBase VALUES (1, '6.2', 8, 'V'), (2, '2.0', 4, 'L'), (3, '3.6', 6, 'V'), (4, '5.0', 8, 'V'), (5, '2.3', 4, 'L'), (6, '3.5', 6, 'V'), (7, '5.7', 8, 'V'), (8, '6.4', 8, 'V');
INSERT INTO EngineConfig VALUES
  (1, 1, 'LS3'), (2, 1, 'L99'), (3, 1, 'LT1'), (4, 1, 'LT4'), (5, 2, 'LTG'), (6, 3, 'LGX'),
  (7, 4, 'Coyote'), (8, 5, 'EcoBoost 2.3'), (9, 6, 'EcoBoost 3.5'), (10, 7, 'Hemi 5.7'), (11, 8, 'Hemi 6.4'), (12, 3, 'Pentastar');

INSERT INTO BaseVehicle VALUES
  (1, 2010, 1, 1),  -- 2010 Chevrolet Camaro
  (2, 2016, 1, 1),  -- 2016 Chevrolet Camaro
  (3, 2016, 2, 2),  -- 2016 Ford Mustang
  (4, 2016, 2, 3),  -- 2016 Ford F-150
  (5, 2017, 1, 1),  -- 2017 Chevrolet Camaro
  (6, 2017, 3, 4);  -- 2017 Dodge Challenger
INSERT INTO Vehicle VALUES
  (1, 1, 1),   -- 2010 Camaro SS
  (2, 2, 1),   -- 2016 Camaro SS
  (3, 2, 2),   -- 2016 Camaro LT
  (4, 3, 4),   -- 2016 Mustang GT
  (5, 3, 5),   -- 2016 Mustang EcoBoost
  (6, 4, 6),   -- 2016 F-150 XLT
  (7, 5, 1),   -- 2017 Camaro SS
  (8, 5, 3),   -- 2017 Camaro ZL1
  (9, 6, 7),   -- 2017 Challenger R/T
  (10, 6, 8),  -- 2017 Challenger SRT 392
  (11, 6, 9);  -- 2017 Challenger SXT
INSERT INTO VehicleToEngineConfig VALUES
  (1, 1, 1),   -- 2010 Camaro SS 6.2 LS3 (manual)
  (2, 1, 2),   -- 2010 Camaro SS 6.2 L99 (automatic)
  (3, 2, 3),   -- 2016 Camaro SS 6.2 LT1
  (4, 3, 5),   -- 2016 Camaro LT 2.0 LTG
  (5, 3, 6),   -- 2016 Camaro LT 3.6 LGX
  (6, 4, 7),   -- 2016 Mustang GT 5.0
  (7, 5, 8),   -- 2016 Mustang EcoBoost 2.3
  (8, 6, 9),   -- 2016 F-150 XLT 3.5
  (9, 6, 7),   -- 2016 F-150 XLT 5.0
  (10, 7, 3),  -- 2017 Camaro SS 6.2 LT1
  (11, 8, 4),  -- 2017 Camaro ZL1 6.2 LT4
  (12, 9, 10), -- 2017 Challenger R/T 5.7
  (13, 10, 11),-- 2017 Challenger SRT 392 6.4
  (14, 11, 12);-- 2017 Challenger SXT 3.6
