CREATE TABLE Customers (Id INTEGER PRIMARY KEY, Name NVARCHAR(50), City NVARCHAR(50));
INSERT INTO Customers VALUES (1, 'Alice Smith', 'Boston'), (2, 'Bob Jones', NULL), (3, 'Carol White', 'Denver');
CREATE TABLE OrderLines (OrderId INT NOT NULL, Line INT NOT NULL, Product NVARCHAR(50), Quantity INT, PRIMARY KEY (OrderId, Line));
INSERT INTO OrderLines VALUES (100, 1, 'Pencil', 10), (100, 2, 'Notebook', 2), (101, 1, 'Eraser', 5);
CREATE TABLE Notes (Text NVARCHAR(200));
INSERT INTO Notes VALUES ('Closed on Sundays'), ('Open late on Fridays');
