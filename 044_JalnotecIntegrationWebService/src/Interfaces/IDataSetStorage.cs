/*
 * Contract for writing a job's result DataSet to a file and tidying up files. ShouldSave decides
 * whether saving happens, Save returns a decimal, and the two Expired methods return file names
 * for a date boundary that can be passed to DeleteFile.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using System;
using System.Data;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IDataSetStorage : IDependency
    {
        string DataSetDirectoryPath { get; }

        string ImportExportDirectoryPath { get; }

        string DataSetNameFormat { get; }

        decimal Save(DataSet dataSet, IntegrationJob integrationJob);

        bool ShouldSave();

        void DeleteFile(string fullPath);

        ICollection<string> ExpiredFiles(DateTime dateBoundary);

        ICollection<string> ExpiredImportExportFiles(DateTime dateBoundary);
    }
}
