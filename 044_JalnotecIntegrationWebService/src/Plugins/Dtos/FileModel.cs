/*
 * Obsolete pair of strings holding a file's content and name.
 */
using System;

namespace Jalnotec.Integration.WebService.PlugIns.Dtos
{
    [Obsolete]
    public class FileModel
    {
        public string FileContent { get; set; }

        public string FileName { get; set; }
    }
}
