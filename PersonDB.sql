ALTER USER postgres PASSWORD 'postgres';
DROP DATABASE IF EXISTS "PersonDB";
CREATE DATABASE "PersonDB";
\c PersonDB
CREATE TABLE Persons (PersonID serial PRIMARY KEY, PersonName varchar(50), PersonFamily varchar(50), PersonAge int NOT NULL);
CREATE FUNCTION Persons_SelectAll() RETURNS SETOF Persons AS 'SELECT * FROM Persons' LANGUAGE sql;
CREATE FUNCTION Persons_SelectRow("PersonID" int) RETURNS SETOF Persons AS 'SELECT * FROM Persons WHERE PersonID = $1' LANGUAGE sql;
CREATE FUNCTION Persons_Insert("PersonName" varchar, "PersonFamily" varchar, "PersonAge" int) RETURNS void AS 'INSERT INTO Persons (PersonName, PersonFamily, PersonAge) VALUES ($1, $2, $3)' LANGUAGE sql;
CREATE FUNCTION Persons_Update("PersonID" int, "PersonName" varchar, "PersonFamily" varchar, "PersonAge" int) RETURNS void AS 'UPDATE Persons SET PersonName = $2, PersonFamily = $3, PersonAge = $4 WHERE PersonID = $1' LANGUAGE sql;
CREATE FUNCTION Persons_DeleteRow("PersonID" int) RETURNS void AS 'DELETE FROM Persons WHERE PersonID = $1' LANGUAGE sql;
