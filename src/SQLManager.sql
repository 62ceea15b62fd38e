CREATE TABLE Account
(
    Username nvarchar(50),
    Password nvarchar(100),
    Pizza nvarchar(50) NULL
);
