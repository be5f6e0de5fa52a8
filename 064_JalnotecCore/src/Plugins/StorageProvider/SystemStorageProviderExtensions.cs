/*
 * Builds a zip archive in memory from pairs of entry name and text content, then saves it through
 * the storage provider at the given path, replacing any existing file.
 */
namespace Jalnotec.Core.Plugins.StorageProvider;

using System.IO;
using System.IO.Compression;

public static class SystemStorageProviderExtensions
{
  public static void ZipFiles(this ISystemStorageProvider value, string path, params (string entryFile, string content)[] files)
  {
    using var memoryStream = new MemoryStream();

    // leaveOpen is true, so disposing the archive writes its central directory but keeps the
    // memory stream usable for the save below.
    using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
    {
      foreach (var (entryFile, content) in files)
      {
        var zipArchiveEntry = archive.CreateEntry(entryFile);

        // The writer and entry stream are disposed at the end of each pass, which flushes the text
        // before the next CreateEntry; in create mode, only one entry can be open at a time.
        using var stream = zipArchiveEntry.Open();
        using var writer = new StreamWriter(stream);
        writer.Write(content);
      }
    }

    // Rewinds the stream after the archive finishes writing, so SaveStream reads the archive from
    // its first byte.
    memoryStream.Position = 0;

    value.SaveStream(path, memoryStream, true);
  }
}
