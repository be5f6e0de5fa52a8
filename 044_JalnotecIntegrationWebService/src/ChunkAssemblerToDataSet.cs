/*
 * Rebuilds a DataSet from an ordered list of gzip-compressed byte chunks. The chunks are
 * concatenated in list order and first read as XML with an embedded schema. If that throws
 * XmlException, the error is logged at debug level and the same bytes are decompressed again and
 * read with BinaryFormatter. That formatter's binder accepts only System.Data types and a fixed
 * set of primitive and collection types. XML input can mark rows for deletion through a
 * DeltaDeleted column.
 */
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;

namespace Jalnotec.Integration.WebService
{
    public class ChunkAssemblerToDataSet : IChunkAssembler<DataSet>, ISingletonLifetime
    {
        /// <summary>
        /// Throws ArgumentException for a null or empty list. Only XmlException leads to the binary
        /// fallback; any other error propagates to the caller.
        /// </summary>
        public virtual DataSet Assemble(IList<byte[]> value)
        {
            ValidateParameter(value);

            try
            {
                return ReadByteArraysAsXml(value);
            }
            catch (XmlException e)
            {
                LogDebug(e);
                return DeserializeByteArrays(value);
            }
        }

        private void ValidateParameter(IList<byte[]> value)
        {
            if (value == null)
            {
                throw new ArgumentException(Resources.ExceptionMessages.NullList);
            }

            if (value.Count == 0)
            {
                throw new ArgumentException(Resources.ExceptionMessages.EmptyList);
            }
        }

        private DataSet ReadByteArraysAsXml(IEnumerable<byte[]> value)
        {
            var dataSet = new DataSet();

            // All chunks are written into the stream before the gzip stream reads from it, so the
            // full compressed payload must be present. Rewinding the stream to 0 makes
            // decompression start at the first byte.
            using (var memoryStream = new MemoryStream())
            {
                using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                {
                    foreach (var chunk in value)
                    {
                        memoryStream.Write(chunk, 0, chunk.Length);
                    }

                    memoryStream.Position = 0;

                    dataSet.ReadXml(gzipStream, XmlReadMode.ReadSchema);
                }
            }

            //Supports Deletes, where DataTable contains "DeltaDeleted" column, to handle those rows.
            foreach (DataTable dataTable in dataSet.Tables)
            {
                if(dataTable.Columns.Contains("DeltaDeleted"))
                {
                    // A row whose DeltaDeleted is true is first accepted and then deleted. It
                    // therefore stays in the table with RowState Deleted rather than being dropped
                    // as a deleted Added row would be, so a consumer can act on it as a deletion.
                    // Null or false values leave the row untouched.
                    for (var i = dataTable.Rows.Count - 1; i >= 0; i--)
                    {
                        var dataRow = dataTable.Rows[i];
                        if (dataRow["DeltaDeleted"] != DBNull.Value && Convert.ToBoolean(dataRow["DeltaDeleted"]))
                        {
                            dataRow.AcceptChanges();
                            dataRow.Delete();
                        }
                    }
                    // The marker column is removed only after every row has been checked, so the
                    // returned tables no longer carry it.
                    dataTable.Columns.Remove("DeltaDeleted");
                }
            }

            return dataSet;
        }

        private DataSet DeserializeByteArrays(IEnumerable<byte[]> value)
        {
            using (var memoryStreamFrom = new MemoryStream())
            {
                using (var memoryStreamTo = new MemoryStream())
                {
                    using (var gZipStream = new GZipStream(memoryStreamFrom, CompressionMode.Decompress))
                    {
                        foreach (var chunk in value)
                        {
                            memoryStreamFrom.Write(chunk, 0, chunk.Length);
                        }

                        memoryStreamFrom.Position = 0;
                        // The payload is fully decompressed into a separate buffer, which is
                        // rewound before deserializing. The "as" cast yields null when the root
                        // object is some other allowed type.
                        gZipStream.CopyTo(memoryStreamTo);
                        gZipStream.Close();
                        memoryStreamTo.Position = 0;

                        return new BinaryFormatter { Binder = new DataSetSerializationBinder() }.Deserialize(memoryStreamTo) as DataSet;
                    }
                }
            }
        }

        private sealed class DataSetSerializationBinder : SerializationBinder
        {
            /// <summary>
            /// Checks each type name in the payload before BinaryFormatter creates it.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // This holder type is returned without the element-type check below.
                if (typeName == "System.UnitySerializationHolder")
                {
                    return Type.GetType(typeName + ", " + assemblyName, true);
                }

                // Passing true makes an unresolvable name throw instead of returning null. Arrays
                // are unwrapped to their innermost element, so string[][] is checked as string.
                var type = Type.GetType(typeName + ", " + assemblyName, true);
                var elementType = type;
                while (elementType.IsArray)
                {
                    elementType = elementType.GetElementType();
                }

                // Any type from the assembly that holds DataSet is accepted, along with DataSet
                // and DataTable subclasses and the listed value and collection types. Every other
                // type throws SerializationException naming it, which aborts the deserialization.
                if (elementType.Assembly == typeof(DataSet).Assembly
                    || typeof(DataSet).IsAssignableFrom(elementType)
                    || typeof(DataTable).IsAssignableFrom(elementType)
                    || elementType.IsPrimitive || elementType.IsEnum
                    || elementType == typeof(string) || elementType == typeof(object)
                    || elementType == typeof(decimal) || elementType == typeof(DateTime)
                    || elementType == typeof(TimeSpan) || elementType == typeof(DateTimeOffset)
                    || elementType == typeof(Guid) || elementType == typeof(DBNull) || elementType == typeof(Version)
                    || elementType == typeof(ArrayList) || elementType == typeof(BitArray)
                    || elementType == typeof(Hashtable))
                {
                    return type;
                }

                throw new SerializationException(typeName);
            }
        }

        protected virtual void LogDebug(Exception ex)
        {
            // The logged message combines the exception's message and its stack trace.
            LogHelper.For(this).Debug(string.Format(Resources.ExceptionMessages.MalformedXml, ex.Message, ex.StackTrace));
        }
    }
}
