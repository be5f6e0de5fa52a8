-- The shared cache of setting Performance SharedCacheManager "SqlServer" (SqlServerSharedCacheManager): each
-- entry's "region-key", its protobuf value and its expiry.
CREATE TABLE IF NOT EXISTS dbo.sharedcache (cachekey varchar(450) PRIMARY KEY, value bytea NOT NULL, expireson timestamptz NOT NULL);
