/*
 * Contract for keeping byte chunks grouped by the Id in their ChunkMetadataDto under a settable
 * Path, checking whether a group is complete, reading it back as a list, and deleting it.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.Dtos;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IChunkStorage : ISingletonLifetime
    {
        string Path { get; set; }

        void Save(byte[] value, ChunkMetadataDto chunkMetadataDto);

        void Delete(Guid id);

        IList<byte[]> Retrieve(Guid id);

        bool IsComplete(Guid id);
    }
}
