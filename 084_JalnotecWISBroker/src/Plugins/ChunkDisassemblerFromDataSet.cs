/*
 * Flattens a DataSet into one gzip-compressed XML payload that includes its schema, then cuts that
 * payload into byte arrays of at most the requested size. Before serializing, rows marked deleted
 * are restored and flagged in an added DeltaDeleted column, so the deletions survive as data. The
 * caller's DataSet is changed in place.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using Jalnotec.WIS.Broker.Interfaces;

    /// <inheritdoc />
    public class ChunkDisassemblerFromDataSet : IChunkDisassembler<DataSet>
    {
        protected const string NegativeSizeExceptionMessage = "The Size parameter that was supplied was negative.";

        protected const string NullDataSetExceptionMessage = "The DataSet parameter that was supplied was null.";

        protected const string BlankDataSetExceptionMessage = "The DataSet parameter contained no tables.";

        /// <inheritdoc />
        public IList<byte[]> Disassemble(DataSet value, int size)
        {
            // The checks run in this order, so a negative size is reported even when the DataSet
            // is also null.
            if (size < 0)
            {
                throw new ArgumentException(NegativeSizeExceptionMessage);
            }

            if (value == null)
            {
                throw new ArgumentException(NullDataSetExceptionMessage);
            }

            if (value.Tables.Count == 0)
            {
                throw new ArgumentException(BlankDataSetExceptionMessage);
            }

            foreach (DataTable dataTable in value.Tables)
            {
                if (!dataTable.Columns.Contains("DeltaDeleted"))
                {
                    // The column is added only when absent, and existing rows hold DBNull in it,
                    // so only restored deletions carry true.
                    dataTable.Columns.Add(new DataColumn("DeltaDeleted", typeof(bool)));
                }

                foreach (var row in dataTable.Rows.Cast<DataRow>().Where(row => row.RowState == DataRowState.Deleted))
                {
                    // A deleted row's current values cannot be read or set, so RejectChanges first
                    // brings back its original values. AcceptChanges then leaves the row Unchanged
                    // with DeltaDeleted true, and WriteXml writes it as an ordinary row.
                    row.RejectChanges();
                    row["DeltaDeleted"] = true;
                    row.AcceptChanges();
                }
            }

            byte[] bytes;
            using (var mem = new MemoryStream())
            {
                using (var gzip = new GZipStream(mem, CompressionMode.Compress))
                {
                    value.WriteXml(gzip, XmlWriteMode.WriteSchema);
                    // Closing the gzip stream flushes the final compressed block into the memory
                    // stream before its bytes are copied out.
                    gzip.Close();

                    bytes = mem.ToArray();

                    mem.Close();
                }
            }

            var fileChunks = new List<byte[]>();

            // Example: 10 bytes with size 4 give offsets 0, 4 and 8 and chunks of 4, 4 and 2
            // bytes; only the last chunk can be shorter.
            for (var offset = 0; offset < bytes.Length; offset += size)
            {
                var blockSize = (offset + size) > bytes.Length ? bytes.Length - offset : size;
                var fileChunk = new byte[blockSize];
                Array.Copy(bytes, offset, fileChunk, 0, blockSize);
                fileChunks.Add(fileChunk);
            }

            return fileChunks;
        }
    }
}
