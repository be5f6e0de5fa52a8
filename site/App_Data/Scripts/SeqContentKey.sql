-- The content key sequence (ContentKeyProvider): a one-row identity table, as on SQL Server; the
-- boot runs this once.
CREATE TABLE IF NOT EXISTS dbo.seqcontentkey (seqcontentkey serial PRIMARY KEY);
