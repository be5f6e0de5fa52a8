/*
 * Puts file-system access behind one contract: list files matching any of several patterns, open a
 * file as a Stream, move or delete files, check or create folders, and build relative and combined
 * paths.
 */
namespace Jalnotec.WIS.Broker.Interfaces
{
  using System.Collections.Generic;
  using System.IO;

  public interface IFileProvider
  {
    IEnumerable<string> GetFiles(string path, IEnumerable<string> filePatterns);

    Stream GetFile(string fileName);

    void MoveFile(string source, string destination);

    void DeleteFile(string fileName);

    bool FolderExists(string path);

    bool FileExists(string fileName);

    void CreateFolder(string path);

    string GetRelativePath(string path, string fileName);

    string CombinePaths(params string[] paths);
  }
}
