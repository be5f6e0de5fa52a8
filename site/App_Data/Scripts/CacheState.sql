-- The ETag cache's state, a row per stored answer's route pattern, which EtagCacheService and the nightly
-- maintenance (TruncateCacheState) clear.
CREATE TABLE IF NOT EXISTS dbo.cachestate (routepattern varchar(900) NOT NULL);
