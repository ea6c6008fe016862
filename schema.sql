-- The MariaDB schema of the back end, loaded into the database backend by run.sh setup; loading it again starts afresh.
CREATE OR REPLACE TABLE Products (ProductId INT AUTO_INCREMENT PRIMARY KEY, ProductName VARCHAR(40) NOT NULL);
INSERT INTO Products (ProductName) VALUES ('Chai'), ('Chang'), ('Aniseed Syrup');
CREATE OR REPLACE TABLE Shippers (ShipperId INT AUTO_INCREMENT PRIMARY KEY, CompanyName VARCHAR(40) NOT NULL, Phone VARCHAR(24));
CREATE OR REPLACE TABLE Person (ID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(50), Password VARCHAR(50));
INSERT INTO Person (Name, Password) VALUES ('admin', 'admin');
CREATE OR REPLACE TABLE Accounts (Id INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(50));
INSERT INTO Accounts (Name) VALUES ('admin');
CREATE OR REPLACE TABLE Users (Id INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(50), Password VARCHAR(50), AddTime VARCHAR(50), Status INT);

DELIMITER //
CREATE OR REPLACE PROCEDURE InsertShipper(p_name VARCHAR(40), p_phone VARCHAR(24))
BEGIN
  INSERT INTO Shippers (CompanyName, Phone) VALUES (p_name, p_phone);
  SELECT LAST_INSERT_ID();
END//
CREATE OR REPLACE PROCEDURE PrcInsertPerson(p_name VARCHAR(50), p_password VARCHAR(50))
  INSERT INTO Person (Name, Password) VALUES (p_name, p_password)//
CREATE OR REPLACE PROCEDURE PrcInsertPersonBackID(p_name VARCHAR(50), p_password VARCHAR(50), OUT p_id INT)
BEGIN
  INSERT INTO Person (Name, Password) VALUES (p_name, p_password);
  SET p_id = LAST_INSERT_ID();
END//
CREATE OR REPLACE PROCEDURE PrcSelectPersonByName(p_name VARCHAR(50))
  SELECT ID, Name, Password FROM Person WHERE Name = p_name//
DELIMITER ;
