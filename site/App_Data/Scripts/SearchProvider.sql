-- The search provider and indexer the site uses: ElasticsearchNext (071). The settings' default, "Elasticsearch v7",
-- names a provider no file holds (072 has indexers only) and "Elasticsearch" (003) is written for NEST 1.x/2.x,
-- so without these rows no IProductSearchProvider resolves. RunDatabaseScripts runs this once.
INSERT INTO systemsetting (name, value) VALUES ('SearchGeneral_SearchProviderName', 'ElasticsearchNext');
INSERT INTO systemsetting (name, value) VALUES ('SearchGeneral_SearchIndexerName', 'ElasticsearchNext');
