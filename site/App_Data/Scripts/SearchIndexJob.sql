-- The "Rebuild Search Index" job that the admin's SearchController queues (admin/search/rebuildindex) and
-- that runs on the connection "Internal", which the site's own integration service (StartIntegration)
-- serves: no steps, the postprocessor RebuildSearchIndex builds the indexes its IndexType parameter names
-- (blank: all). The connection is made as CreateIntegrationJobsBase makes it. RunDatabaseScripts runs this once.
INSERT INTO integrationconnection (name, runson, typename, archivefolder, archiveretentiondays, sourceservertimezone,
  debuggingenabled, datasource, delimiter, url, logon, password, integratedsecurity, connectionstring, systemnumber,
  client, language, connectionslimit, connectiontimeout, appserverhost, appserverservice, messageserverhost,
  messageserverservice, gatewayhost, gatewayservice, systemid, systemids, logongroup)
SELECT 'Internal', 'Internal', 'Legacy', '/tmp', 7, 'Central Standard Time', false, '', '', '', '', '', false, '', '',
  '', '', '', '', '', '', '', '', '', '', '', '', ''
WHERE NOT EXISTS (SELECT 1 FROM integrationconnection WHERE name = 'Internal');

INSERT INTO jobdefinition (standardjobname, name, description, jobtype, notifyemail, notifycondition, preprocessor,
  integrationprocessor, postprocessor, lastrunjobnumber, lastrunstatus, recurringtype, linkedjobcondition,
  integrationconnectionid, debuggingenabled, passthroughjob, passdatasettolinkedjob, usedeltadataset, recurringjob,
  recurringinterval, recurringstartday, runstepsinparallel, maxerrorsbeforefail, maxwarningsbeforefail, maxretries,
  maxdeactivationpercent, maxtimeoutminutes, refreshbatchsize)
SELECT 'RebuildSearchIndex', 'Rebuild Search Index', 'Rebuilds the search indexes.', 'Execution', '', 'Failure', 'None',
  'None', 'RebuildSearchIndex', '', '', 'Days', 'SuccessWarningErrorOrFailure', id, false, false, false, false, false,
  1, 0, false, 0, 0, 0, 0, 0, 0
FROM integrationconnection WHERE name = 'Internal'
  AND NOT EXISTS (SELECT 1 FROM jobdefinition WHERE standardjobname = 'RebuildSearchIndex');

INSERT INTO jobdefinitionparameter (jobdefinitionid, name, prompt, defaultvalue, valuetype, sequence)
SELECT d.id, p.name, p.prompt, p.defaultvalue, 'String', p.sequence
FROM jobdefinition d, (VALUES ('IndexType', 'Index (product, category, content; blank: all)', '', 1),
  ('PartialRebuild', 'Partial rebuild', 'false', 2),
  ('RebuildRestrictionGroups', 'Rebuild restriction groups', 'false', 3),
  ('RebuildDynamicCategories', 'Rebuild dynamic categories', 'false', 4),
  ('RebuildProductBadges', 'Rebuild product badges', 'false', 5)) AS p (name, prompt, defaultvalue, sequence)
WHERE d.standardjobname = 'RebuildSearchIndex'
  AND NOT EXISTS (SELECT 1 FROM jobdefinitionparameter WHERE jobdefinitionid = d.id AND name = p.name);
