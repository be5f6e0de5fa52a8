-- The shared cache of setting Performance SharedCacheManager "SqlServer" (SqlServerSharedCacheManager): each
-- entry's "region-key", its protobuf value and its expiry. A key can be long (UPS rating keys a reply by its whole
-- request), so it is text, found through a hash index.
CREATE TABLE IF NOT EXISTS dbo.sharedcache (cachekey text NOT NULL, value bytea NOT NULL, expireson timestamptz NOT NULL);
CREATE INDEX IF NOT EXISTS ix_sharedcache_cachekey ON dbo.sharedcache USING hash (cachekey);
