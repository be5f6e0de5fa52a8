// Part of the stand-in EF6 provider for PostgreSQL (see ProviderServices.cs): the PostgreSQL type of
// each store type (SQL Server's names, as the manifest has them) and of each EDM primitive type.
namespace PostgreSql.EntityFramework
{
    using System;
    using System.Data.Entity.Core.Metadata.Edm;
    using NpgsqlTypes;

    internal static class Types
    {
        /// <summary>The PostgreSQL type of a column or expression, with the length and precision of a column.</summary>
        public static string PgType(TypeUsage type, bool withFacets = false)
        {
            var edmType = type.EdmType is EnumType e ? e.UnderlyingType : type.EdmType;
            var primitive = (PrimitiveType)edmType;
            if (primitive.NamespaceName != "Edm")
            {
                var maxLength = ProviderManifest.Facet(type, "MaxLength");
                switch (primitive.Name.ToLowerInvariant())
                {
                    case "nvarchar":
                    case "varchar":
                        return withFacets && maxLength != null ? $"varchar({maxLength})" : "text";
                    case "nchar":
                    case "char":
                        return withFacets && maxLength != null ? $"char({maxLength})" : "text";
                    case "xml": return "xml";
                    case "money": return "numeric(19,4)";
                    case "smallmoney": return "numeric(10,4)";
                    case "date": return "date";
                }
            }

            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Int32: return "integer";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Single: return "real";
                case PrimitiveTypeKind.Double: return "double precision";
                case PrimitiveTypeKind.Decimal:
                    var precision = ProviderManifest.Facet(type, "Precision");
                    var scale = ProviderManifest.Facet(type, "Scale");
                    return withFacets && precision != null ? $"numeric({precision},{scale ?? 0})" : "numeric";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
                case PrimitiveTypeKind.Time: return "time";
                case PrimitiveTypeKind.Binary: return "bytea";
                default: throw new NotSupportedException("The PostgreSQL provider has no type for " + primitive.Name + ".");
            }
        }

        public static NpgsqlDbType DbType(TypeUsage type)
        {
            switch (PgType(type))
            {
                case "text": return NpgsqlDbType.Text;
                case "xml": return NpgsqlDbType.Xml;
                case "uuid": return NpgsqlDbType.Uuid;
                case "boolean": return NpgsqlDbType.Boolean;
                case "smallint": return NpgsqlDbType.Smallint;
                case "integer": return NpgsqlDbType.Integer;
                case "bigint": return NpgsqlDbType.Bigint;
                case "real": return NpgsqlDbType.Real;
                case "double precision": return NpgsqlDbType.Double;
                case "date": return NpgsqlDbType.Date;
                case "timestamp": return NpgsqlDbType.Timestamp;
                case "timestamptz": return NpgsqlDbType.TimestampTz;
                case "time": return NpgsqlDbType.Time;
                case "bytea": return NpgsqlDbType.Bytea;
                default: return NpgsqlDbType.Numeric;
            }
        }

        /// <summary>A value as Npgsql writes it for the type: bytes as smallint, enums as their number.</summary>
        public static object Value(object value)
        {
            switch (value)
            {
                case null: return DBNull.Value;
                case byte b: return (short)b;
                case sbyte b: return (short)b;
                case Enum e: return Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType()));
                default: return value;
            }
        }
    }
}
