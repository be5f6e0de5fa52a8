-- The same clean-up on PostgreSQL: the custom property rows whose parent row (ParentTable's row with
-- Id ParentId) no longer exists are deleted, one parent table after the other.
DO $$
DECLARE
  parent text;
BEGIN
  FOR parent IN SELECT DISTINCT parenttable FROM customproperty WHERE to_regclass(quote_ident(lower(parenttable))) IS NOT NULL LOOP
    EXECUTE format('DELETE FROM customproperty cp WHERE cp.parenttable = $1 AND NOT EXISTS (SELECT 1 FROM %I p WHERE p.id = cp.parentid)', lower(parent)) USING parent;
  END LOOP;
END
$$;
