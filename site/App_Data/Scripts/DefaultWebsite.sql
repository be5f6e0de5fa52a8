-- The rows a new database needs before the storefront answers: the default website on domain localhost,
-- its theme (the theme loader fills in its files at start), language, currency with its rate, and country
-- (the content creators make the home page and its pages at the first request). RunDatabaseScripts runs this once and records it in DatabaseScript.
INSERT INTO theme (id, name, description, issystemtheme, requirescompilation, lasteditedversionnumber)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a01', 'Responsive', 'Responsive', true, false, 0);

INSERT INTO country (id, isactive, name, abbreviation, isocode2, isocode3, isonumber, distanceunitofmeasure, blockanonymoustraffic)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a02', true, 'United States', 'US', 'US', 'USA', '840', 'Imperial', false);

INSERT INTO language (id, languagecode, description, alternatelanguages, imagefilepath, hasdevicespecificcontent, haspersonaspecificcontent, isdefault, culturecode)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a03', 'en-us', 'English', '', '', false, false, true, 'en-US');

INSERT INTO currency (id, isdefault, currencycode, description, currencysymbol)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a04', true, 'USD', 'US Dollar', '$');

INSERT INTO currencyrate (currencyid, conversionrate, effectivedate)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a04', 1, now());

INSERT INTO website (id, description, domainname, isactive, micrositeidentifiers, name, key, isrestricted, websitefavicon, logoimagepath,
    passwordreseturl, accountactivationurl, mapproductstocategories, themeid, maintenancemode, cmstype, countryid)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a05', 'Default website', 'localhost', true, '', 'Default', 'Default', false, '', '',
    '', '', false, '7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a01', false, 'Classic', '7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a02');

INSERT INTO websitelanguage (websiteid, languageid, isdefault, islive)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a05', '7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a03', true, true);

INSERT INTO websitecurrency (websiteid, currencyid, islive, isdefault)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a05', '7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a04', true, true);

INSERT INTO websitecountry (websiteid, countryid)
VALUES ('7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a05', '7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a02');
