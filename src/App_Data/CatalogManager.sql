CREATE TABLE [TableCatalog] ([CatalogNo] int NOT NULL PRIMARY KEY, [CatalogName] nvarchar(255), [Maker] nvarchar(255), [Keyword] nvarchar(1000), [Storage] nvarchar(255), [UpdatedTime] datetime, [CreatedTime] datetime, [Protect] bit, [Note] nvarchar(1000));
CREATE TABLE [TableStorage] ([Storage] nvarchar(255) NOT NULL);
CREATE TABLE [TableCategory] ([Category] nvarchar(255) NOT NULL);
CREATE TABLE [TableMaybeMaker] ([MaybeNo] int NOT NULL PRIMARY KEY, [Maker] nvarchar(255), [MaybeMaker] nvarchar(255));
CREATE TABLE [TableStats] ([StatsNo] int NOT NULL PRIMARY KEY, [EventName] nvarchar(255), [HostAddress] nvarchar(255), [HostName] nvarchar(255), [EventTime] datetime);
