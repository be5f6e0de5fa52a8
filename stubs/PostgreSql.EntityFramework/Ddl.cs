// Part of the stand-in EF6 provider for PostgreSQL (see ProviderServices.cs): the script that creates
// the model's schemas, tables and foreign keys from its store items. Each statement leaves what is
// already there, so the script also adds the tables that a newer model has and the database lacks.
namespace PostgreSql.EntityFramework
{
    using System.Collections.Generic;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Linq;
    using System.Text;

    internal static class Ddl
    {
        public static string CreateScript(StoreItemCollection items)
        {
            var sets = items.GetItems<EntityContainer>().SelectMany(o => o.BaseEntitySets).ToList();
            var script = new StringBuilder();
            foreach (var schema in sets.OfType<EntitySet>().Select(o => o.Schema ?? "dbo").Distinct())
            {
                script.AppendLine("CREATE SCHEMA IF NOT EXISTS " + SqlGenerator.Quote(schema) + ";");
            }

            var views = Views(sets.OfType<EntitySet>().ToList());
            foreach (var set in sets.OfType<EntitySet>().Where(o => !views.ContainsKey(o)))
            {
                var key = set.ElementType.KeyMembers.Count == 1 ? set.ElementType.KeyMembers[0].Name : null;
                var columns = set.ElementType.Properties.Select(o => Column(o, o.Name == key)).ToList();
                columns.Add("PRIMARY KEY (" + string.Join(", ", set.ElementType.KeyMembers.Select(o => SqlGenerator.Quote(o.Name))) + ")");
                script.AppendLine("CREATE TABLE IF NOT EXISTS " + SqlGenerator.TableName(set) + " (\n  " + string.Join(",\n  ", columns) + "\n);");
            }

            // A many-to-many link that the model maps to "<join table>View" is, as on SQL Server, a view
            // of the join table's keys: rows linked through the one show through the other.
            foreach (var view in views)
            {
                script.AppendLine(
                    "DO $$ BEGIN IF to_regclass('" + SqlGenerator.TableName(view.Key).Replace("'", "''") + "') IS NULL THEN CREATE VIEW " + SqlGenerator.TableName(view.Key) +
                    " AS SELECT " + string.Join(", ", view.Key.ElementType.Properties.Select(o => SqlGenerator.Quote(o.Name))) + " FROM " + SqlGenerator.TableName(view.Value) + "; END IF; END $$;");
            }

            var links = sets.OfType<AssociationSet>().Where(o => o.AssociationSetEnds.All(e => !views.ContainsKey(e.EntitySet)) && o.ElementType.ReferentialConstraints.Any()).ToList();
            System.Func<AssociationSet, EntitySet> principalOf = o => o.AssociationSetEnds[o.ElementType.ReferentialConstraints[0].FromRole.Name].EntitySet;
            System.Func<AssociationSet, string> columnsOf = o => SqlGenerator.TableName(o.AssociationSetEnds[o.ElementType.ReferentialConstraints[0].ToRole.Name].EntitySet) +
                string.Join(",", o.ElementType.ReferentialConstraints[0].ToProperties.Select(p => p.Name));
            // A column that links to several tables (a document's ParentId: its product's or its
            // category's) holds one of their keys at a time: no foreign key stands on it.
            var shared = new HashSet<string>(links.GroupBy(columnsOf).Where(o => o.Select(principalOf).Distinct().Count() > 1).Select(o => o.Key));
            foreach (var set in links.Where(o => !shared.Contains(columnsOf(o))))
            {
                var constraint = set.ElementType.ReferentialConstraints[0];
                var principal = principalOf(set);
                var dependent = set.AssociationSetEnds[constraint.ToRole.Name].EntitySet;
                var name = "fk_" + set.Name.ToLowerInvariant();
                name = name.Length <= 63 ? name : name.Substring(0, 50) + "_" + Hash(name);
                script.AppendLine(
                    "DO $$ BEGIN ALTER TABLE " + SqlGenerator.TableName(dependent) + " ADD CONSTRAINT " + SqlGenerator.Quote(name) +
                    " FOREIGN KEY (" + string.Join(", ", constraint.ToProperties.Select(o => SqlGenerator.Quote(o.Name))) + ") REFERENCES " + SqlGenerator.TableName(principal) +
                    " (" + string.Join(", ", constraint.FromProperties.Select(o => SqlGenerator.Quote(o.Name))) + ")" +
                    (constraint.FromRole.DeleteBehavior == OperationAction.Cascade ? " ON DELETE CASCADE" : string.Empty) +
                    "; EXCEPTION WHEN duplicate_object THEN NULL; END $$;");
            }

            return script.ToString();
        }

        /// <summary>The tables of the model, as schema and name.</summary>
        public static IEnumerable<KeyValuePair<string, string>> Tables(IEnumerable<EntitySet> sets)
        {
            return sets.Select(o => new KeyValuePair<string, string>((o.Schema ?? "dbo").ToLowerInvariant(), (o.Table ?? o.Name).ToLowerInvariant()));
        }

        /// <summary>Each set whose table is named "<table>View" after another set's table that has all its columns, with that set.</summary>
        private static Dictionary<EntitySet, EntitySet> Views(IList<EntitySet> sets)
        {
            var views = new Dictionary<EntitySet, EntitySet>();
            foreach (var set in sets)
            {
                var table = set.Table ?? set.Name;
                var source = sets.FirstOrDefault(o => string.Equals((o.Table ?? o.Name) + "View", table, System.StringComparison.OrdinalIgnoreCase)
                    && set.ElementType.Properties.All(p => o.ElementType.Properties.Any(q => string.Equals(q.Name, p.Name, System.StringComparison.OrdinalIgnoreCase))));
                if (source != null)
                {
                    views.Add(set, source);
                }
            }

            return views;
        }

        /// <summary>
        /// A column. As in the program's own SQL, which inserts rows without them, a GUID key and a
        /// required date and time have defaults: a new GUID and now.
        /// </summary>
        private static string Column(EdmProperty property, bool isKey)
        {
            var type = Types.PgType(property.TypeUsage, true);
            var generated = isKey && type == "uuid" ? " DEFAULT gen_random_uuid()" : type == "timestamptz" && !property.Nullable ? " DEFAULT now()" : string.Empty;
            if (property.StoreGeneratedPattern == StoreGeneratedPattern.Identity)
            {
                generated = type == "uuid" ? " DEFAULT gen_random_uuid()"
                    : type.StartsWith("timestamp") ? " DEFAULT now()"
                    : " GENERATED BY DEFAULT AS IDENTITY";
            }

            return SqlGenerator.Quote(property.Name) + " " + type + generated + (property.Nullable ? string.Empty : " NOT NULL");
        }

        private static string Hash(string text)
        {
            var hash = 17;
            foreach (var c in text)
            {
                hash = unchecked(hash * 31 + c);
            }

            return ((uint)hash).ToString("x8");
        }
    }
}
