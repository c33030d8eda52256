-- dlvehicle.db: vehicle -> module ids (ModuleMasterList ids), read by aces_browser.VehicleToModule.
-- Ids are ACES.db's VehicleID / VehicleToEngineConfigID; NULL matches any. Modules is a comma list.
-- Regenerate: see sql/aces.sql.
CREATE TABLE _VEHICLE_MODULE_LIST_ (
  VehicleId INTEGER, VehicleToBedConfigId INTEGER, VehicleToBodyStyleConfigId INTEGER, VehicleToBrakeConfigId INTEGER,
  VehicleToDriveTypeId INTEGER, VehicleToEngineConfigId INTEGER, VehicleToMfrBodyCodeId INTEGER, VehicleToSpringTypeId INTEGER,
  VehicleToSteeringConfigId INTEGER, VehicleToTransmissionId INTEGER, VehicleToWheelbaseId INTEGER,
  Modules TEXT NOT NULL, VehicleVars TEXT, Comments TEXT);

INSERT INTO _VEHICLE_MODULE_LIST_ (VehicleId, VehicleToEngineConfigId, Modules, Comments) VALUES
  (1, 1, 'gm-pcm-ls3-can', '2010 Camaro SS 6.2 LS3'),
  (1, 2, 'gm-pcm-l99-can,gm-tcm-l99-can', '2010 Camaro SS 6.2 L99'),
  (2, 3, 'gm-pcm-lt1-can', '2016 Camaro SS 6.2 LT1'),
  (3, 4, 'gm-pcm-ltg-can', '2016 Camaro LT 2.0 LTG'),
  (3, 5, 'gm-pcm-lgx-can', '2016 Camaro LT 3.6 LGX'),
  (4, NULL, 'ford_tcm_can', '2016 Mustang GT, any engine'),
  (4, 6, 'ford_pcm_can', '2016 Mustang GT 5.0'),
  (5, 7, 'ford_pcm_can', '2016 Mustang EcoBoost 2.3'),
  (6, NULL, 'ford_pcm_can', '2016 F-150 XLT, any engine'),
  (7, 10, 'gm-pcm-lt1-can', '2017 Camaro SS 6.2 LT1'),
  (8, 11, 'gm-pcm-lt4-can', '2017 Camaro ZL1 6.2 LT4'),
  (9, NULL, 'fca-pcm', '2017 Challenger R/T'),
  (10, NULL, 'fca-pcm', '2017 Challenger SRT 392'),
  (11, NULL, 'fca-pcm', '2017 Challenger SXT');
