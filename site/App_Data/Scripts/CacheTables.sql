-- The tables that the program's own SQL reads and writes beside its EF6 model: the cache key suffixes
-- (AbstractCacheKeyProvider), the entity cache's state (EntityCacheManager) and the semaphores
-- (LockUtilities). RunDatabaseScripts runs this once, before DefaultWebsite.sql.
CREATE TABLE IF NOT EXISTS dbo.cachekeysuffix (name varchar(100) PRIMARY KEY, suffix varchar(50));

CREATE TABLE IF NOT EXISTS dbo.entitycachestate (entityname varchar(100) PRIMARY KEY, currentcacheid uuid NOT NULL);

CREATE TABLE IF NOT EXISTS dbo.semaphore (name varchar(100) NOT NULL, value varchar(4000) NOT NULL, expireson timestamptz NOT NULL,
    requestingserver varchar(100) NOT NULL);
