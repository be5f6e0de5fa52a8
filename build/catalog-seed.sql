-- A small catalog on the default website (DefaultWebsite.sql) to try the catalog's jobs on:
--   psql -h 127.0.0.1 -U jalnotec -d jalnotec -f build/catalog-seed.sql
-- A brand with a product line, a category tree, a drill with its images, specifications, attributes,
-- units of measure, a document, a cross-sell and a price break, a styled drill with two variants, a
-- configured kit and a default warehouse holding 12 of each. pg_temp.seed fills the other required
-- columns of a row with blanks, zeros and false.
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

SELECT pg_temp.seed('brand', '{"id": "c0000000-0000-0000-0000-0000000000b1", "name": "Acme", "manufacturer": "Acme Tools", "urlsegment": "acme", "logosmallimagepath": "/UserFiles/acme.png"}');
SELECT pg_temp.seed('productline', '{"id": "c0000000-0000-0000-0000-0000000000b2", "brandid": "c0000000-0000-0000-0000-0000000000b1", "name": "Pro", "urlsegment": "pro"}');
SELECT pg_temp.seed('category', '{"id": "c0000000-0000-0000-0000-0000000000c1", "websiteid": "7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a05", "name": "Tools", "shortdescription": "Tools", "urlsegment": "tools", "sortorder": 1}');
SELECT pg_temp.seed('category', '{"id": "c0000000-0000-0000-0000-0000000000c2", "websiteid": "7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a05", "parentid": "c0000000-0000-0000-0000-0000000000c1", "name": "Drills", "shortdescription": "Drills", "urlsegment": "drills"}');
SELECT pg_temp.seed('styleclass', '{"id": "c0000000-0000-0000-0000-0000000000d1", "name": "Color", "description": "Color", "isactive": true}');

SELECT pg_temp.seed('product', p || '{"unitofmeasure": "EA", "unitofmeasuredescription": "Each", "brandid": "c0000000-0000-0000-0000-0000000000b1", "productlineid": "c0000000-0000-0000-0000-0000000000b2", "multiplesaleqty": 1, "qtypershippingpackage": 1, "shippingweight": 2, "trackinventory": true}')
FROM (VALUES
  ('{"id": "c0000000-0000-0000-0000-000000000001", "name": "DRILL-100", "erpnumber": "DRILL-100", "shortdescription": "Cordless drill 18V", "urlsegment": "drill-100", "basiclistprice": 100}'::jsonb),
  ('{"id": "c0000000-0000-0000-0000-000000000002", "name": "BIT-SET", "erpnumber": "BIT-SET", "shortdescription": "Drill bit set", "urlsegment": "bit-set", "basiclistprice": 20}'),
  ('{"id": "c0000000-0000-0000-0000-000000000003", "name": "DRILL-200", "erpnumber": "DRILL-200", "shortdescription": "Hammer drill", "urlsegment": "drill-200", "basiclistprice": 150, "styleclassid": "c0000000-0000-0000-0000-0000000000d1"}'),
  ('{"id": "c0000000-0000-0000-0000-000000000004", "name": "DRILL-200-R", "erpnumber": "DRILL-200-R", "shortdescription": "Hammer drill, red", "urlsegment": "drill-200-r", "basiclistprice": 150, "styleparentid": "c0000000-0000-0000-0000-000000000003"}'),
  ('{"id": "c0000000-0000-0000-0000-000000000005", "name": "DRILL-200-B", "erpnumber": "DRILL-200-B", "shortdescription": "Hammer drill, blue", "urlsegment": "drill-200-b", "basiclistprice": 155, "styleparentid": "c0000000-0000-0000-0000-000000000003"}'),
  ('{"id": "c0000000-0000-0000-0000-000000000006", "name": "KIT-1", "erpnumber": "KIT-1", "shortdescription": "Drill kit", "urlsegment": "kit-1", "basiclistprice": 200, "isconfigured": true}')
) AS products(p);

SELECT pg_temp.seed('categoryproduct', jsonb_build_object('categoryid', 'c0000000-0000-0000-0000-0000000000c2', 'productid', id, 'isprimarycategory', true))
FROM product WHERE id::text LIKE 'c0000000-%' AND styleparentid IS NULL;
SELECT pg_temp.seed('productimage', '{"productid": "c0000000-0000-0000-0000-000000000001", "name": "front", "imagetype": "Static", "smallimagepath": "/UserFiles/drill-s.jpg", "mediumimagepath": "/UserFiles/drill-m.jpg", "largeimagepath": "/UserFiles/drill-l.jpg", "alttext": "Drill"}');
SELECT pg_temp.seed('contentmanager', '{"id": "c0000000-0000-0000-0000-0000000000e2", "name": "Specification"}');
SELECT pg_temp.seed('content', jsonb_build_object('contentmanagerid', 'c0000000-0000-0000-0000-0000000000e2', 'name', 'Overview', 'type', 'New',
  'html', '<p>Two speeds, 2 batteries.</p>', 'revision', 1, 'devicetype', 'Desktop', 'languageid', '7f4ad0c2-53b5-4c39-9f36-6b1a1c9d0a03',
  'personaid', (SELECT id FROM persona WHERE isdefault LIMIT 1), 'submittedforapprovalon', now() - interval '1 day',
  'approvedon', now() - interval '1 day', 'publishtoproductionon', now() - interval '1 day'));
SELECT pg_temp.seed('specification', '{"productid": "c0000000-0000-0000-0000-000000000001", "contentmanagerid": "c0000000-0000-0000-0000-0000000000e2", "name": "Overview", "description": "Overview", "value": "<p>Two speeds, 2 batteries.</p>", "isactive": true, "sortorder": 1}');
SELECT pg_temp.seed('attributetype', '{"id": "c0000000-0000-0000-0000-0000000000a1", "name": "Voltage", "label": "Voltage", "isactive": true, "isfilter": true, "iscomparable": true, "includeonproduct": true}');
SELECT pg_temp.seed('attributevalue', '{"id": "c0000000-0000-0000-0000-0000000000a2", "attributetypeid": "c0000000-0000-0000-0000-0000000000a1", "value": "18V", "isactive": true}');
SELECT pg_temp.seed('productattributevalue', '{"productid": "c0000000-0000-0000-0000-000000000001", "attributevalueid": "c0000000-0000-0000-0000-0000000000a2"}');
SELECT pg_temp.seed('categoryattributetype', '{"categoryid": "c0000000-0000-0000-0000-0000000000c2", "attributetypeid": "c0000000-0000-0000-0000-0000000000a1", "isactive": true, "sortorder": 1}');
SELECT pg_temp.seed('productunitofmeasure', u) FROM (VALUES
  ('{"productid": "c0000000-0000-0000-0000-000000000001", "unitofmeasure": "EA", "description": "Each", "qtyperbaseunitofmeasure": 1, "multiplesaleqty": 1, "isdefault": true}'::jsonb),
  ('{"productid": "c0000000-0000-0000-0000-000000000001", "unitofmeasure": "BX", "description": "Box of 4", "qtyperbaseunitofmeasure": 4, "multiplesaleqty": 1}')) AS units(u);
SELECT pg_temp.seed('document', '{"parentid": "c0000000-0000-0000-0000-000000000001", "parenttable": "Product", "name": "Manual", "description": "User manual", "filepath": "/UserFiles/drill-manual.pdf", "documenttype": "pdf"}');
SELECT pg_temp.seed('systemlistvalue', '{"id": "c0000000-0000-0000-0000-0000000000e1", "name": "CrossSell", "description": "Cross sell"}');
SELECT pg_temp.seed('productrelatedproduct', '{"productid": "c0000000-0000-0000-0000-000000000001", "relatedproductid": "c0000000-0000-0000-0000-000000000002", "systemlistvalueid": "c0000000-0000-0000-0000-0000000000e1"}');
SELECT pg_temp.seed('pricematrix', '{"recordtype": "Product", "productkeypart": "c0000000-0000-0000-0000-000000000001", "productid": "c0000000-0000-0000-0000-000000000001", "currencycode": "USD", "unitofmeasure": "EA", "calculationflags": "", "pricebasis01": "O", "adjustmenttype01": "A", "breakqty01": 1, "amount01": 95, "pricebasis02": "O", "adjustmenttype02": "A", "breakqty02": 10, "amount02": 90}');

SELECT pg_temp.seed('warehouse', '{"id": "c0000000-0000-0000-0000-0000000000a9", "name": "MAIN", "description": "Main warehouse", "isdefault": true}');
SELECT pg_temp.seed('productwarehouse', jsonb_build_object('productid', id, 'warehouseid', 'c0000000-0000-0000-0000-0000000000a9', 'erpqtyavailable', 12))
FROM product WHERE id::text LIKE 'c0000000-%';

SELECT pg_temp.seed('styletrait', '{"id": "c0000000-0000-0000-0000-0000000000d2", "styleclassid": "c0000000-0000-0000-0000-0000000000d1", "name": "Color", "description": "Color", "unselectedvalue": "Select a color"}');
SELECT pg_temp.seed('styletraitvalue', v) FROM (VALUES
  ('{"id": "c0000000-0000-0000-0000-0000000000d3", "styletraitid": "c0000000-0000-0000-0000-0000000000d2", "value": "Red", "description": "Red", "isdefault": true}'::jsonb),
  ('{"id": "c0000000-0000-0000-0000-0000000000d4", "styletraitid": "c0000000-0000-0000-0000-0000000000d2", "value": "Blue", "description": "Blue", "sortorder": 1}')) AS traitvalues(v);
SELECT pg_temp.seed('styletraitvalueproduct', v) FROM (VALUES
  ('{"styletraitvalueid": "c0000000-0000-0000-0000-0000000000d3", "productid": "c0000000-0000-0000-0000-000000000004"}'::jsonb),
  ('{"styletraitvalueid": "c0000000-0000-0000-0000-0000000000d4", "productid": "c0000000-0000-0000-0000-000000000005"}')) AS traitproducts(v);

SELECT pg_temp.seed('productkitsection', '{"id": "c0000000-0000-0000-0000-0000000000f1", "productid": "c0000000-0000-0000-0000-000000000006", "sectionname": "Battery", "label": "Battery"}');
SELECT pg_temp.seed('productkitsectionoption', o) FROM (VALUES
  ('{"id": "c0000000-0000-0000-0000-0000000000f2", "productkitsectionid": "c0000000-0000-0000-0000-0000000000f1", "name": "2Ah", "description": "2Ah battery", "price": 0, "quantity": 1, "selected": true}'::jsonb),
  ('{"id": "c0000000-0000-0000-0000-0000000000f3", "productkitsectionid": "c0000000-0000-0000-0000-0000000000f1", "name": "5Ah", "description": "5Ah battery", "price": 30, "quantity": 1, "sortorder": 1}')) AS options(o);
