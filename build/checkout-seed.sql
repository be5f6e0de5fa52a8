-- What checkout needs beside the catalog seed (build/catalog-seed.sql, run first), to try the cart's jobs on:
--   psql -h 127.0.0.1 -U jalnotec -d jalnotec -f build/checkout-seed.sql
-- A state, a carrier of the website rated by the "Flat" rating service with its ship via (10.00), the
-- payment methods on account ("Open Credit") and by card ("CC"), the order confirmation email's template and
-- list, and the standard tax calculator on the state's rate (Minnesota, 5 percent; products with tax code NT
-- are tax free: the setting's blank default would match every blank product tax code).
\o /dev/null
CREATE FUNCTION pg_temp.seed(t text, j jsonb) RETURNS void LANGUAGE plpgsql AS $$
DECLARE d jsonb;
BEGIN
  SELECT jsonb_object_agg(column_name, CASE WHEN data_type = 'boolean' THEN 'false'::jsonb
      WHEN data_type IN ('integer', 'numeric', 'bigint', 'smallint') THEN '0'::jsonb
      WHEN data_type = 'uuid' THEN to_jsonb(gen_random_uuid()) WHEN data_type LIKE 'timestamp%' THEN to_jsonb(now() - interval '1 day')
      ELSE '""'::jsonb END)
    INTO d FROM information_schema.columns WHERE table_schema = 'dbo' AND table_name = t AND is_nullable = 'NO';
  EXECUTE format('INSERT INTO dbo.%I SELECT * FROM jsonb_populate_record(NULL::dbo.%I, $1)', t, t) USING d || j;
END $$;

SELECT pg_temp.seed('state', '{"id": "c0000000-0000-0000-0000-0000000000f1", "countryid": "7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a02", "name": "Minnesota", "abbreviation": "MN", "isactive": true, "taxable": true, "taxrate": 5}');
SELECT pg_temp.seed('carrier', '{"id": "c0000000-0000-0000-0000-0000000000f2", "name": "Acme Freight", "description": "Acme Freight", "ratingservice": "Flat", "enable": true, "isprimarycarrier": true}');
SELECT pg_temp.seed('shipvia', '{"id": "c0000000-0000-0000-0000-0000000000f3", "carrierid": "c0000000-0000-0000-0000-0000000000f2", "shipcode": "Ground", "erpshipcode": "GND", "description": "Ground", "flatfee": 10, "enable": true, "isdefault": true}');
SELECT pg_temp.seed('websitecarrier', '{"websiteid": "7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a05", "carrierid": "c0000000-0000-0000-0000-0000000000f2"}');
SELECT pg_temp.seed('paymentmethod', p) FROM (VALUES
  ('{"name": "Open Credit", "description": "On account"}'::jsonb),
  ('{"name": "CC", "description": "Credit card", "iscreditcard": true}')) AS methods(p);
SELECT pg_temp.seed('contentmanager', '{"id": "c0000000-0000-0000-0000-0000000000f4", "name": "EmailTemplate"}');
SELECT pg_temp.seed('content', jsonb_build_object('contentmanagerid', 'c0000000-0000-0000-0000-0000000000f4', 'name', 'OrderConfirmation', 'type', 'New',
  'html', 'Order {{ OrderNumber }}: {{ OrderGrandTotalDisplay }}', 'revision', 1, 'devicetype', 'Desktop', 'languageid', '7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a03',
  'personaid', (SELECT id FROM persona WHERE isdefault LIMIT 1), 'approvedon', now() - interval '1 day', 'publishtoproductionon', now() - interval '1 day'));
SELECT pg_temp.seed('emailtemplate', '{"id": "c0000000-0000-0000-0000-0000000000f5", "name": "OrderConfirmation", "contentmanagerid": "c0000000-0000-0000-0000-0000000000f4"}');
SELECT pg_temp.seed('emaillist', '{"name": "OrderConfirmation", "description": "Order Confirmation", "fromaddress": "orders@example.com", "subject": "Your order", "emailtemplateid": "c0000000-0000-0000-0000-0000000000f5"}');
INSERT INTO systemsetting (name, value) VALUES ('UseWebSiteCarriers', 'true'), ('Taxes_Calculator', 'Standard'), ('Taxes_TaxCalculation', 'Calculate'), ('Taxes_TaxFreeTaxCode', 'NT');
-- The catalog's products keep their stock (real-time inventory answers the warehouse's quantities).
UPDATE product SET trackinventory = true WHERE id::text LIKE 'c0000000-%';
-- Promotion code SAVE10: 10 percent off the order, on the default website.
SELECT pg_temp.seed('promotion', '{"id": "c0000000-0000-0000-0000-0000000000f6", "name": "Save 10", "description": "10 percent off the order", "displaymessage": "10% off", "promocode": "SAVE10", "islive": true}');
SELECT pg_temp.seed('promotionresult', '{"promotionid": "c0000000-0000-0000-0000-0000000000f6", "promotionresulttype": "PercentOffOrder", "amount": 10, "ispercent": true, "visible": true}');
SELECT pg_temp.seed('websitepromotion', '{"websiteid": "7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a05", "promotionid": "c0000000-0000-0000-0000-0000000000f6"}');
