/*
 * Describes one chunk of a split transfer: its shared id, its position and the chunk count.
 */
using System;

namespace Jalnotec.Integration.WebService.Dtos
{
    public class ChunkMetadataDto
    {
        public Guid Id { get; set; }

        public int Index { get; set; }

        public int Total { get; set; }
    }
}
