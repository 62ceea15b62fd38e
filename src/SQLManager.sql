CREATE TABLE Account
(
    Username nvarchar(50),
    Password nvarchar(50),
    Pizza nvarchar(50) NULL
);
