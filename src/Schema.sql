-- LIBRARYPANEL's tables, with the columns and types of the LINQ to SQL mapping attributes, and a
-- few classes, students, categories and books. Runs on SQL Server and on stubs/SqlServer.
CREATE TABLE dbo.Class_Master (
    Class_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CLASS varchar(50) NOT NULL,
    SECTION varchar(50) NOT NULL,
    Sc_id int NOT NULL
)
CREATE TABLE dbo.Stu_Registration (
    STU_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FNAME varchar(50) NOT NULL,
    LNAME varchar(50) NOT NULL,
    CLASS_Id int NOT NULL REFERENCES dbo.Class_Master (Class_ID)
)
CREATE TABLE dbo.BkCategory_Master (
    BK_CATID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BK_CATNAME varchar(50) NOT NULL
)
CREATE TABLE dbo.Book_Registration (
    BOOK_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ISBN varchar(16) NOT NULL,
    RACK_NO varchar(50) NOT NULL,
    BOOK_NAME varchar(150) NOT NULL,
    AUTHER_NAME varchar(50) NULL,
    PUBLISHER varchar(200) NULL,
    BK_CATID int NULL REFERENCES dbo.BkCategory_Master (BK_CATID),
    PUBLISHER_YEAR datetime NULL,
    STATUS int NOT NULL,
    BOOK_IMAGE image NULL,
    Sc_id int NOT NULL
)
CREATE TABLE dbo.Book_IssueRecieve (
    IR_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Issue_Id varchar(50) NOT NULL,
    Stu_Id int NOT NULL REFERENCES dbo.Stu_Registration (STU_ID),
    Book_Id int NOT NULL REFERENCES dbo.Book_Registration (BOOK_ID),
    Issue_Date datetime NOT NULL,
    Return_Date datetime NOT NULL,
    Recieve_Date datetime NOT NULL,
    Status int NOT NULL,
    Sc_id int NOT NULL
)
GO
INSERT INTO dbo.Class_Master (CLASS, SECTION, Sc_id) VALUES ('Class 6', 'A', 1), ('Class 7', 'A', 1), ('Class 8', 'B', 1)
INSERT INTO dbo.Stu_Registration (FNAME, LNAME, CLASS_Id) VALUES ('Asha', 'Rao', 1), ('Ravi', 'Kumar', 1), ('Meena', 'Das', 2), ('John', 'Paul', 2), ('Sara', 'Ali', 3)
INSERT INTO dbo.BkCategory_Master (BK_CATNAME) VALUES ('Science'), ('Mathematics'), ('Stories')
INSERT INTO dbo.Book_Registration (ISBN, RACK_NO, BOOK_NAME, AUTHER_NAME, PUBLISHER, BK_CATID, STATUS, Sc_id) VALUES
    ('9780000000011', 'R1', 'Basic Physics', 'H. Verma', 'Bharati', 1, 1, 1),
    ('9780000000028', 'R1', 'Living World', 'S. Sen', 'NCERT', 1, 1, 1),
    ('9780000000035', 'R2', 'Algebra Made Easy', 'R. Gupta', 'Arihant', 2, 1, 1),
    ('9780000000042', 'R2', 'Geometry', 'R. D. Sharma', 'Dhanpat Rai', 2, 1, 1),
    ('9780000000059', 'R3', 'Panchatantra', 'Vishnu Sharma', 'Rupa', 3, 1, 1)
GO
