-- Nightly maintenance: deletes the custom property rows whose parent row no longer exists, table by
-- table (ParentTable names the parent's table, ParentId its Id). Each table is its own statement, so a
-- run that times out keeps the tables already cleaned and the next run goes on with the others.
DECLARE @ParentTable nvarchar(100);
DECLARE @Sql nvarchar(max);
DECLARE ParentTables CURSOR LOCAL FAST_FORWARD FOR
  SELECT DISTINCT ParentTable FROM dbo.CustomProperty WHERE OBJECT_ID(N'dbo.' + QUOTENAME(ParentTable), N'U') IS NOT NULL;
OPEN ParentTables;
FETCH NEXT FROM ParentTables INTO @ParentTable;
WHILE @@FETCH_STATUS = 0
BEGIN
  SET @Sql = N'DELETE cp FROM dbo.CustomProperty cp WHERE cp.ParentTable = @ParentTable AND NOT EXISTS (SELECT 1 FROM dbo.' + QUOTENAME(@ParentTable) + N' p WHERE p.Id = cp.ParentId)';
  EXEC sp_executesql @Sql, N'@ParentTable nvarchar(100)', @ParentTable = @ParentTable;
  FETCH NEXT FROM ParentTables INTO @ParentTable;
END
CLOSE ParentTables;
DEALLOCATE ParentTables;
