/*
 * Stores upload chunks as files in one folder of the system storage provider, one file per chunk.
 * Each file name holds the upload id, a zero-padded index and a zero-padded total. Save writes a
 * chunk, IsComplete counts an id's files against the total in their names, Retrieve loads them
 * back and Delete removes them. Every operation first creates the folder when it is absent. Files
 * are matched to an upload by the id's text appearing in their names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.StorageProvider;
using Jalnotec.Integration.WebService.Dtos;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService
{
    public class ChunkStorageFileSystem : IChunkStorage, ISingletonLifetime
    {
        protected readonly ISystemStorageProvider SystemStorageProvider;

        private string path;

        public ChunkStorageFileSystem(ISystemStorageProvider systemStorageProvider)
        {
            this.SystemStorageProvider = systemStorageProvider;
            this.Path = "DataSet\\TempChunkStorage";
        }

        public string Path
        {
            get => path;
            // Trailing backslashes are trimmed because the file format adds its own "/" separator.
            // A null value throws here.
            set => path = value.TrimEnd('\\');
        }

        public virtual void Save(byte[] value, ChunkMetadataDto chunkMetadataDto)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            if (chunkMetadataDto == null)
            {
                throw new ArgumentNullException(nameof(chunkMetadataDto));
            }

            if (!this.SystemStorageProvider.FolderExists(this.Path))
            {
                this.SystemStorageProvider.CreateFolder(this.Path);
            }

            // For index 3 of 12 this gives "<path>/<id>.0000000003.0000000012.dat". Padding keeps
            // names in index order when sorted by name. A default Guid string has no dots, so the
            // name splits into exactly four parts.
            var file = string.Format(CultureInfo.InvariantCulture, "{0}/{1}.{2}.{3}.dat", this.Path, chunkMetadataDto.Id, chunkMetadataDto.Index.ToString("D10"), chunkMetadataDto.Total.ToString("D10"));
            var stream = new MemoryStream(value);
            this.SystemStorageProvider.SaveStream(file, stream, false);
        }

        public virtual void Delete(Guid id)
        {
            if (!this.SystemStorageProvider.FolderExists(this.Path))
            {
                this.SystemStorageProvider.CreateFolder(this.Path);
            }

            var idFiles = this.SystemStorageProvider.ListFiles(this.Path).Where(o => o.GetName().Contains(id.ToString())).ToList();
            foreach (var file in idFiles)
            {
                this.SystemStorageProvider.DeleteFile(file.GetPath());
            }
        }

        public virtual IList<byte[]> Retrieve(Guid id)
        {
            if (!this.SystemStorageProvider.FolderExists(this.Path))
            {
                this.SystemStorageProvider.CreateFolder(this.Path);
            }

            // Chunks come back in the order ListFiles yields them, with no sorting here. The
            // assembler concatenates them in that same order.
            return this.SystemStorageProvider.ListFiles(this.Path).Where(o => o.GetName().Contains(id.ToString())).Select(file => this.LoadAsByteArray(file.GetPath())).ToList();
        }

        public virtual bool IsComplete(Guid id)
        {
            var idProcessedCount = 0;
            var idTotal = 0;

            if (!this.SystemStorageProvider.FolderExists(this.Path))
            {
                this.SystemStorageProvider.CreateFolder(this.Path);
            }

            var filesList = this.SystemStorageProvider.ListFiles(this.Path);
            foreach (var file in filesList)
            {
                var fileName = file.GetName();
                if (!fileName.Contains(id.ToString()))
                {
                    continue;
                }

                // Names that do not split into four dot-separated parts are skipped. Each matching
                // file overwrites idTotal, so the total from the last file listed is the one used.
                var sections = fileName.Split('.');
                if (sections.Length != 4)
                {
                    continue;
                }

                idTotal = Convert.ToInt32(sections[2], CultureInfo.InvariantCulture);
                idProcessedCount++;
            }

            // With a total of 12 and 12 matching files the upload is complete. With no files, 0
            // equals 0, but the idTotal check still reports it as incomplete.
            return idTotal == idProcessedCount && idTotal != 0;
        }

        protected virtual byte[] LoadAsByteArray(string path)
        {
            byte[] bytes;
            using (var fileStream = this.SystemStorageProvider.GetFile(path).OpenRead())
            {
                using (var reader = new BinaryReader(fileStream))
                {
                    // Reads the whole file in one call. Convert.ToInt32 throws OverflowException
                    // for a file longer than int.MaxValue bytes.
                    bytes = reader.ReadBytes(Convert.ToInt32(fileStream.Length));
                }
            }

            return bytes;
        }
    }
}
