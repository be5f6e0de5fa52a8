// Stand-in for SAP's .NET Connector (SAP.Middleware.Connector, a vendor SDK that no registry serves): the members
// that the SAP processors (010) call. A destination is the SAP stand-in stubs/Sap/sap.py at http://ASHOST:ASSERV/;
// a function's metadata comes from GET functions/<name>, and Invoke posts its imports (values, structures, table
// rows) as JSON to functions/<name>/invoke and reads back its exports the same way. No RFC protocol, no pooling.
namespace SAP.Middleware.Connector
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Web.Script.Serialization;

    public enum RfcDataType { CHAR, NUM, INT, DATE, TIME, BCD, FLOAT, STRING, STRUCTURE, TABLE }

    public enum RfcDirection { IMPORT, EXPORT, CHANGING, TABLES }

    public class RfcConfigParameters : Dictionary<string, string>
    {
    }

    public interface IDestinationConfiguration
    {
        bool ChangeEventsSupported();

        event RfcDestinationManager.ConfigurationChangeHandler ConfigurationChanged;

        RfcConfigParameters GetParameters(string destinationName);
    }

    public static class RfcDestinationManager
    {
        public delegate void ConfigurationChangeHandler(string destinationName, EventArgs args);

        public static RfcDestination GetDestination(RfcConfigParameters parameters) => new RfcDestination(parameters);
    }

    public class RfcDestination
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        public RfcDestination(RfcConfigParameters parameters)
        {
            this.Parameters = parameters;
            this.Repository = new RfcRepository(this);
        }

        public RfcConfigParameters Parameters { get; }

        public RfcRepository Repository { get; }

        internal Dictionary<string, object> Call(string path, object body)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                var address = $"http://{this.Parameters["ASHOST"]}:{this.Parameters["ASSERV"]}/{path}";
                client.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(
                    (this.Parameters.TryGetValue("USER", out var user) ? user : string.Empty) + ":" + (this.Parameters.TryGetValue("PASSWD", out var password) ? password : string.Empty)));
                var text = body == null ? client.DownloadString(address) : client.UploadString(address, Json.Serialize(body));
                return Json.Deserialize<Dictionary<string, object>>(text);
            }
        }
    }

    public class RfcRepository
    {
        private readonly RfcDestination destination;

        internal RfcRepository(RfcDestination destination) => this.destination = destination;

        public IRfcFunction CreateFunction(string name) => new RfcFunction(name, this.destination.Call("functions/" + name, null));
    }

    public class RfcFieldMetadata
    {
        public string Name { get; set; }

        public RfcDataType DataType { get; set; }

        public string Documentation { get; set; }

        public override string ToString() => $"{this.Name} {this.DataType}";
    }

    public class RfcParameterMetadata : RfcFieldMetadata
    {
        public RfcDirection Direction { get; set; }

        public string DefaultValue { get; set; }

        public bool Optional { get; set; }
    }

    public class RfcStructureMetadata
    {
        internal List<RfcFieldMetadata> Fields { get; } = new List<RfcFieldMetadata>();

        public string Name { get; set; }

        public int FieldCount => this.Fields.Count;

        public RfcFieldMetadata this[int index] => this.Fields[index];

        public override string ToString() => this.Name;
    }

    public class RfcTableMetadata
    {
        public string Name { get; set; }

        public RfcDataType ContainerType => RfcDataType.TABLE;

        public RfcStructureMetadata LineType { get; set; }

        public override string ToString() => this.Name;
    }

    public interface IRfcDataContainer
    {
        void SetValue(string name, object value);

        string GetString(string name);
    }

    public interface IRfcField
    {
        RfcFieldMetadata Metadata { get; }
    }

    public interface IRfcParameter
    {
        RfcParameterMetadata Metadata { get; }
    }

    public interface IRfcStructure : IRfcDataContainer, IEnumerable<IRfcField>
    {
    }

    public interface IRfcTable : IRfcDataContainer
    {
        RfcTableMetadata Metadata { get; }

        int RowCount { get; }

        int CurrentIndex { get; set; }

        IRfcStructure CurrentRow { get; }

        void Append(int lines);
    }

    public interface IRfcFunction : IRfcDataContainer, IEnumerable<IRfcParameter>
    {
        IRfcStructure GetStructure(string name);

        IRfcTable GetTable(string name);

        void Invoke(RfcDestination destination);
    }

    internal class RfcField : IRfcField, IRfcParameter
    {
        public RfcField(RfcParameterMetadata metadata) => this.Metadata = metadata;

        public RfcParameterMetadata Metadata { get; }

        RfcFieldMetadata IRfcField.Metadata => this.Metadata;
    }

    /// <summary>A structure, or a table's row: its values by field name.</summary>
    internal class RfcStructure : IRfcStructure
    {
        public RfcStructure(RfcStructureMetadata metadata) => this.Metadata = metadata;

        public RfcStructureMetadata Metadata { get; }

        public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void SetValue(string name, object value)
        {
            this.Field(name);
            // The value is kept as text, with dates written as yyyyMMdd, and is never checked
            // against the field's data type. NCo converts a value to the field's type and throws
            // RfcTypeConversionException when it does not fit.
            this.Values[name] = value is DateTime date ? date.ToString("yyyyMMdd") : Convert.ToString(value);
        }

        public string GetString(string name)
        {
            this.Field(name);
            return this.Values.TryGetValue(name, out var value) ? value : string.Empty;
        }

        public IEnumerator<IRfcField> GetEnumerator() => this.Metadata.Fields.Select(o => (IRfcField)new RfcField(new RfcParameterMetadata { Name = o.Name, DataType = o.DataType, Documentation = o.Documentation })).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();

        private void Field(string name)
        {
            if (this.Metadata.Fields.All(o => !o.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException($"Field {name} is not a member of {this.Metadata.Name}");
            }
        }
    }

    internal class RfcTable : IRfcTable
    {
        public RfcTable(RfcTableMetadata metadata) => this.Metadata = metadata;

        public RfcTableMetadata Metadata { get; }

        public List<RfcStructure> Rows { get; } = new List<RfcStructure>();

        public int RowCount => this.Rows.Count;

        public int CurrentIndex { get; set; }

        public IRfcStructure CurrentRow => this.Rows[this.CurrentIndex];

        public void Append(int lines)
        {
            for (var i = 0; i < lines; i++)
            {
                this.Rows.Add(new RfcStructure(this.Metadata.LineType));
            }

            this.CurrentIndex = this.Rows.Count - 1;
        }

        public void SetValue(string name, object value) => this.CurrentRow.SetValue(name, value);

        public string GetString(string name) => this.CurrentRow.GetString(name);
    }

    /// <summary>A function with its parameters as the SAP stand-in describes them: values, structures and tables.</summary>
    internal class RfcFunction : IRfcFunction
    {
        private readonly string name;
        private readonly List<RfcParameterMetadata> parameters = new List<RfcParameterMetadata>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, RfcStructure> structures = new Dictionary<string, RfcStructure>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, RfcTable> tables = new Dictionary<string, RfcTable>(StringComparer.OrdinalIgnoreCase);

        public RfcFunction(string name, Dictionary<string, object> description)
        {
            this.name = name;
            foreach (Dictionary<string, object> parameter in (ArrayList)description["parameters"])
            {
                var metadata = new RfcParameterMetadata
                {
                    Name = (string)parameter["name"],
                    Direction = (RfcDirection)Enum.Parse(typeof(RfcDirection), (string)parameter["direction"]),
                    DataType = (RfcDataType)Enum.Parse(typeof(RfcDataType), (string)parameter["type"]),
                    DefaultValue = parameter.TryGetValue("default", out var value) ? (string)value : string.Empty,
                    Optional = parameter.TryGetValue("optional", out var optional) && (bool)optional,
                    Documentation = parameter.TryGetValue("documentation", out var documentation) ? (string)documentation : string.Empty
                };
                this.parameters.Add(metadata);
                if (metadata.DataType == RfcDataType.STRUCTURE || metadata.DataType == RfcDataType.TABLE)
                {
                    var lineType = new RfcStructureMetadata { Name = metadata.Name };
                    foreach (Dictionary<string, object> field in (ArrayList)parameter["fields"])
                    {
                        lineType.Fields.Add(new RfcFieldMetadata { Name = (string)field["name"], DataType = (RfcDataType)Enum.Parse(typeof(RfcDataType), (string)field["type"]) });
                    }

                    if (metadata.DataType == RfcDataType.STRUCTURE)
                    {
                        this.structures[metadata.Name] = new RfcStructure(lineType);
                    }
                    else
                    {
                        this.tables[metadata.Name] = new RfcTable(new RfcTableMetadata { Name = metadata.Name, LineType = lineType });
                    }
                }
            }
        }

        public IRfcStructure GetStructure(string name) => this.structures.TryGetValue(name, out var structure) ? structure : throw new ArgumentException($"{name} is not a structure of {this.name}");

        public IRfcTable GetTable(string name) => this.tables.TryGetValue(name, out var table) ? table : throw new ArgumentException($"{name} is not a table of {this.name}");

        public void SetValue(string name, object value)
        {
            this.Parameter(name);
            // As in RfcStructure, any value is accepted and stored as text. NCo converts it to the
            // parameter's type and rejects a value that cannot be converted.
            this.values[name] = value is DateTime date ? date.ToString("yyyyMMdd") : Convert.ToString(value);
        }

        public string GetString(string name)
        {
            this.Parameter(name);
            return this.values.TryGetValue(name, out var value) ? value : string.Empty;
        }

        public void Invoke(RfcDestination destination)
        {
            var answer = destination.Call($"functions/{this.name}/invoke", new Dictionary<string, object>
            {
                ["values"] = this.values,
                ["structures"] = this.structures.ToDictionary(o => o.Key, o => o.Value.Values),
                ["tables"] = this.tables.ToDictionary(o => o.Key, o => o.Value.Rows.Select(r => r.Values).ToList())
            });
            if (answer.TryGetValue("error", out var error))
            {
                throw new InvalidOperationException((string)error);
            }

            foreach (var value in (Dictionary<string, object>)answer["values"])
            {
                this.values[value.Key] = Convert.ToString(value.Value);
            }

            foreach (var structure in (Dictionary<string, object>)answer["structures"])
            {
                this.structures[structure.Key].Values = Strings(structure.Value);
            }

            foreach (var table in (Dictionary<string, object>)answer["tables"])
            {
                var rfcTable = this.tables[table.Key];
                rfcTable.Rows.Clear();
                foreach (var row in (ArrayList)table.Value)
                {
                    rfcTable.Rows.Add(new RfcStructure(rfcTable.Metadata.LineType) { Values = Strings(row) });
                }
            }
        }

        public IEnumerator<IRfcParameter> GetEnumerator() => this.parameters.Select(o => (IRfcParameter)new RfcField(o)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();

        private static Dictionary<string, string> Strings(object values) =>
            new Dictionary<string, string>(((Dictionary<string, object>)values).ToDictionary(o => o.Key, o => Convert.ToString(o.Value)), StringComparer.OrdinalIgnoreCase);

        private void Parameter(string name)
        {
            if (this.parameters.All(o => !o.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException($"{name} is not a parameter of {this.name}");
            }
        }
    }
}
