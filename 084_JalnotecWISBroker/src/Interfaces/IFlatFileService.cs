/*
 * Contract for handling flat files: list incoming files, parse one into a DataTable, and move
 * files to processing, processed or bad-files folders.
 */
namespace Jalnotec.WIS.Broker.Interfaces
{
  using System.Collections.Generic;
  using System.Data;

  using Jalnotec.WIS.Broker.WebIntegrationService;

  public interface IFlatFileService
  {
    IEnumerable<string> GetFiles();

    DataTable ParseFile(string fileName);

    void MoveFile(string source, string destination);

    string MoveFileToProcessing(string fileName);

    string MoveFileToProcessed(string fileName);

    void MoveFileToBadFilesFolder(string fileName);
  }
}
