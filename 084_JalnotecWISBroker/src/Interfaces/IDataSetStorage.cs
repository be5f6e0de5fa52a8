/*
 * Contract for archive file storage: delete a file, list the expired files under a path against a
 * date boundary, and name an archive file per connection and job.
 */
namespace Jalnotec.WIS.Broker.Interfaces
{
  using System;
  using System.Collections.Generic;

  using Jalnotec.WIS.Broker.WebIntegrationService;

  public interface IDataSetStorage
  {
    void DeleteFile(string fullPath);

    ICollection<string> ExpiredFiles(DateTime dateBoundary, string path);

    string GetArchiveFileName(SiteConnection siteConnection, IntegrationJob integrationJob);
  }
}
