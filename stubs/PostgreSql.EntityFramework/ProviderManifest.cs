// Part of the stand-in EF6 provider for PostgreSQL (see ProviderServices.cs): the provider manifest.
// Its store types carry SQL Server's names, which is what the program's model and mappings speak;
// the DDL and the parameters turn each into its PostgreSQL type.
namespace PostgreSql.EntityFramework
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Linq;
    using System.Xml;

    public class ProviderManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "PostgreSQL";

        private readonly Dictionary<string, PrimitiveType> storeTypes;

        public ProviderManifest()
            : base(XmlReader.Create(typeof(ProviderManifest).Assembly.GetManifestResourceStream("PostgreSql.EntityFramework.ProviderManifest.xml")))
        {
            this.storeTypes = this.GetStoreTypes().ToDictionary(o => o.Name, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Always throws. SQL Server's provider manifest returns its store schema definition and
        /// mapping here, so anything in EF6 that asks for them fails with this provider.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException("The PostgreSQL provider has no store schema definition (" + informationType + ").");
        }

        /// <summary>
        /// SQL Server's manifest escapes LIKE arguments with '~' and also escapes '['. This one
        /// uses a backslash and escapes only backslash, % and _, since PostgreSQL's LIKE has no
        /// bracket classes.
        /// </summary>
        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }

        public override bool SupportsInExpression() => true;

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var store = (PrimitiveType)storeType.EdmType;
            var edm = PrimitiveType.GetEdmPrimitiveType(store.PrimitiveTypeKind);
            var name = store.Name.ToLowerInvariant();
            switch (store.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    var unicode = name.StartsWith("n") || name == "xml";
                    var fixedLength = name == "char" || name == "nchar";
                    var maxLength = Facet(storeType, "MaxLength");
                    return maxLength == null || name.EndsWith("(max)") || name.EndsWith("text") || name == "xml"
                        ? TypeUsage.CreateStringTypeUsage(edm, unicode, fixedLength)
                        : TypeUsage.CreateStringTypeUsage(edm, unicode, fixedLength, (int)maxLength);
                case PrimitiveTypeKind.Binary:
                    var binaryLength = Facet(storeType, "MaxLength");
                    return binaryLength == null || name == "varbinary(max)" || name == "image"
                        ? TypeUsage.CreateBinaryTypeUsage(edm, name == "binary" || name == "rowversion")
                        : TypeUsage.CreateBinaryTypeUsage(edm, name == "binary" || name == "rowversion", (int)binaryLength);
                case PrimitiveTypeKind.Decimal:
                    var precision = Facet(storeType, "Precision");
                    var scale = Facet(storeType, "Scale");
                    return precision == null || scale == null
                        ? TypeUsage.CreateDecimalTypeUsage(edm)
                        : TypeUsage.CreateDecimalTypeUsage(edm, Convert.ToByte(precision), Convert.ToByte(scale));
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, Precision(storeType));
                case PrimitiveTypeKind.DateTimeOffset:
                    return TypeUsage.CreateDateTimeOffsetTypeUsage(edm, Precision(storeType));
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateTimeTypeUsage(edm, Precision(storeType));
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    var unicode = !(Facet(edmType, "Unicode") is bool u) || u;
                    var fixedLength = Facet(edmType, "FixedLength") is bool f && f;
                    var maxLength = Facet(edmType, "MaxLength");
                    var limit = unicode ? 4000 : 8000;
                    if (fixedLength)
                    {
                        var type = this.storeTypes[unicode ? "nchar" : "char"];
                        return TypeUsage.CreateStringTypeUsage(type, unicode, true, maxLength == null ? 1 : Math.Min((int)maxLength, limit));
                    }

                    return maxLength == null || (int)maxLength > limit
                        ? TypeUsage.CreateStringTypeUsage(this.storeTypes[unicode ? "nvarchar(max)" : "varchar(max)"], unicode, false)
                        : TypeUsage.CreateStringTypeUsage(this.storeTypes[unicode ? "nvarchar" : "varchar"], unicode, false, (int)maxLength);
                // The FixedLength facet is ignored, so every binary property maps to varbinary.
                // SQL Server's manifest maps a fixed-length one to binary.
                case PrimitiveTypeKind.Binary:
                    var binaryLength = Facet(edmType, "MaxLength");
                    return binaryLength == null || (int)binaryLength > 8000
                        ? TypeUsage.CreateBinaryTypeUsage(this.storeTypes["varbinary(max)"], false)
                        : TypeUsage.CreateBinaryTypeUsage(this.storeTypes["varbinary"], false, (int)binaryLength);
                case PrimitiveTypeKind.Decimal:
                    var precision = Facet(edmType, "Precision");
                    var scale = Facet(edmType, "Scale");
                    return TypeUsage.CreateDecimalTypeUsage(this.storeTypes["decimal"], precision == null ? (byte)18 : Convert.ToByte(precision), scale == null ? (byte)0 : Convert.ToByte(scale));
                case PrimitiveTypeKind.DateTime:
                    // SQL Server's manifest maps DateTime to datetime by default; this one always
                    // picks datetime2.
                    return TypeUsage.CreateDateTimeTypeUsage(this.storeTypes["datetime2"], Precision(edmType));
                case PrimitiveTypeKind.DateTimeOffset:
                    return TypeUsage.CreateDateTimeOffsetTypeUsage(this.storeTypes["datetimeoffset"], Precision(edmType));
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateTimeTypeUsage(this.storeTypes["time"], Precision(edmType));
                case PrimitiveTypeKind.Boolean: return TypeUsage.CreateDefaultTypeUsage(this.storeTypes["bit"]);
                case PrimitiveTypeKind.Byte: return TypeUsage.CreateDefaultTypeUsage(this.storeTypes["tinyint"]);
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return TypeUsage.CreateDefaultTypeUsage(this.storeTypes["smallint"]);
                case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(this.storeTypes["int"]);
                case PrimitiveTypeKind.Int64: return TypeUsage.CreateDefaultTypeUsage(this.storeTypes["bigint"]);
                case PrimitiveTypeKind.Single: return TypeUsage.CreateDefaultTypeUsage(this.storeTypes["real"]);
                case PrimitiveTypeKind.Double: return TypeUsage.CreateDefaultTypeUsage(this.storeTypes["float"]);
                case PrimitiveTypeKind.Guid: return TypeUsage.CreateDefaultTypeUsage(this.storeTypes["uniqueidentifier"]);
                // Geography and geometry kinds end here and throw, where SQL Server's manifest
                // maps them to its spatial types.
                default:
                    throw new NotSupportedException("The PostgreSQL provider has no store type for " + kind + ".");
            }
        }

        internal static object Facet(TypeUsage typeUsage, string name)
        {
            return typeUsage.Facets.TryGetValue(name, false, out var facet) && facet.Value != null && !facet.IsUnbounded ? facet.Value : null;
        }

        private static byte? Precision(TypeUsage typeUsage) => Facet(typeUsage, "Precision") is byte b ? b : (byte?)null;
    }
}
