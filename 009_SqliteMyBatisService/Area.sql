-- The SQLite schema of 009_SqliteMyBatisService; run.sh creates it in the Area.db beside each program that uses it.
CREATE TABLE Province (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE City (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL, ProvinceId INTEGER NOT NULL REFERENCES Province (Id));
CREATE TABLE County (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL, CityId INTEGER NOT NULL REFERENCES City (Id));
