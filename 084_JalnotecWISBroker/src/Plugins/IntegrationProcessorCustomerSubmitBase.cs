/*
 * Picks one customer row out of a job's XML initial data, decides whether it is a drop-ship,
 * guest, existing or new customer, and turns the chosen action into a create or update call whose
 * result comes back as a one-row dataset. Execute drives the whole flow: it reads the row, reads
 * four action settings from the step parameters, then calls one of the Process methods or
 * UpdateCustomer. Subclasses do the actual work through CreateCustomer, UpdateCustomer and
 * CustomerAlreadyExists. JobLogger is created at the start of each Execute call and shared by
 * every method that logs, so those methods rely on Execute running first.
 */
using System;
using System.Data;
using System.Linq;
using static System.StringComparison;
using Jalnotec.Common.Helpers;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Plugins {
  public abstract class IntegrationProcessorCustomerSubmitBase : IIntegrationProcessor {
    /// <summary>
    /// Replaced on each Execute call; PopulateCustomerSubmitParameters and the Process methods log
    /// through it, so they depend on Execute having set it.
    /// </summary>
    protected IntegrationJobLogger JobLogger;

    public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep) {
      JobLogger = new IntegrationJobLogger(siteConnection, integrationJob);
      var dataset = XmlDatasetManager.ConvertXmlToDataset(integrationJob.InitialData);
      // A null dataset, a missing customer table or a table with no rows all end in the same
      // ArgumentException before any row is read.
      if (dataset?.Tables[Constants.Data.CustomerTable] == null || dataset.Tables[Constants.Data.CustomerTable].Rows.Count == 0) {
        throw new ArgumentException(Constants.Messages.InvalidInitialDataSetExceptionMessage);
      }

      DataRow currentDataRow = null;
      // With one row, that row is used whatever its step sequence; with several, the row whose
      // StepSequence equals this step's Sequence is taken, and if more than one matches the loop
      // keeps the last. For example, rows with sequences 1 and 2 and a step Sequence of 2 select
      // the second row.
      if (dataset.Tables[Constants.Data.CustomerTable].Rows.Count == 1) {
        currentDataRow = dataset.Tables[Constants.Data.CustomerTable].Rows[0];
      }
      else {
        foreach (DataRow dataRow in dataset.Tables[Constants.Data.CustomerTable].Rows) {
          if (Convert.ToInt32(dataRow[Constants.Data.StepSequenceColumn]) == jobStep.Sequence) {
            currentDataRow = dataRow;
          }
        }
      }

      // Missing action settings arrive here as empty strings and only fail later, once a Process
      // method switches on them.
      var customerSubmitParameters = PopulateCustomerSubmitParameters(siteConnection, integrationJob, jobStep);

      var isGuest = Convert.ToBoolean(currentDataRow[Constants.Data.IsGuestColumn]);
      var isDropShip = Convert.ToBoolean(currentDataRow[Constants.Data.IsDropShipColumn]);
      // A blank customer sequence marks a bill-to customer: a row with sequence "" gives true,
      // while one with "1" gives false and is handled as a ship-to.
      var isBillToCustomer = string.IsNullOrEmpty(currentDataRow[Constants.Data.CustomerSequenceColumn].ToString());
      SubmitCustomerResponse submitCustomerResponse;
      // Drop ship is tested first, so a row flagged as both drop ship and guest takes the
      // drop-ship path and its guest action is never read.
      if (isDropShip) {
        submitCustomerResponse = ProcessCustomerIsDropShipAction(
          siteConnection,
          integrationJob,
          jobStep,
          isBillToCustomer,
          customerSubmitParameters.CustomerIsDropShipAction);
      }
      else if (isGuest) {
        submitCustomerResponse = ProcessCustomerIsGuestAction(
          siteConnection,
          integrationJob,
          jobStep,
          isBillToCustomer,
          customerSubmitParameters.CustomerIsGuestAction,
          customerSubmitParameters.CustomerGenericId);
      }
      else {
        // An update happens only when the row already carries an ERP number and the subclass
        // confirms the customer exists; the && keeps CustomerAlreadyExists from being called when
        // the ERP number is blank, and every other case falls through to the new-customer action.
        if (!string.IsNullOrEmpty(currentDataRow[Constants.Data.ErpNumberColumn].ToString())
            && CustomerAlreadyExists(siteConnection, integrationJob, jobStep, isBillToCustomer)) {
          submitCustomerResponse = UpdateCustomer(siteConnection, integrationJob, jobStep, isBillToCustomer);
        }
        else {
          submitCustomerResponse = ProcessCustomerIsNewAction(
            siteConnection,
            integrationJob,
            jobStep,
            customerSubmitParameters.CustomerIsNewAction,
            customerSubmitParameters.CustomerGenericId,
            isBillToCustomer);
        }
      }

      // A null response, as from an AddToOrder action, becomes an empty dataset here.
      return CreateResponseDataSet(submitCustomerResponse);
    }

    /// <summary>
    /// Decides, for a row that already has an ERP number, whether UpdateCustomer or the
    /// new-customer action runs.
    /// </summary>
    protected abstract bool CustomerAlreadyExists(SiteConnection siteConnection,
      IntegrationJob integrationJob,
      JobDefinitionStep jobStep,
      bool isBillToCustomer);

    /// <summary>
    /// Each of the four settings is looked up by name without regard to case, taking the first
    /// match; a missing one is logged at info level and stored as an empty string, which matches no
    /// case in the Process switches and so raises their unknown-action ArgumentException if that
    /// path is taken.
    /// </summary>
    protected virtual IntegrationProcessorCustomerSubmitInfo PopulateCustomerSubmitParameters(
      SiteConnection siteConnection,
      IntegrationJob integrationJob,
      JobDefinitionStep jobStep) {
      var customerGenericIdParameter =
        jobStep.JobDefinitionStepParameters.FirstOrDefault(p =>
          p.Name.Equals(Constants.Parameters.ErpCustomerGenericId, OrdinalIgnoreCase));
      var customerGenericId = customerGenericIdParameter == null ? string.Empty : customerGenericIdParameter.Value;
      if (customerGenericIdParameter == null) {
        JobLogger.Info(string.Format(Constants.Messages.ParameterNotFoundMessage,
          Constants.Parameters.ErpCustomerGenericId));
      }

      var customerIsDropShipActionParameter =
        jobStep.JobDefinitionStepParameters.FirstOrDefault(p =>
          p.Name.Equals(Constants.Parameters.ErpCustomerIsDropShipAction, OrdinalIgnoreCase));
      var customerIsDropShipAction = customerIsDropShipActionParameter == null ? string.Empty :
        customerIsDropShipActionParameter.Value;
      if (customerIsDropShipActionParameter == null) {
        JobLogger.Info(string.Format(Constants.Messages.ParameterNotFoundMessage,
          Constants.Parameters.ErpCustomerIsDropShipAction));
      }

      var customerIsGuestActionParameter =
        jobStep.JobDefinitionStepParameters.FirstOrDefault(p =>
          p.Name.Equals(Constants.Parameters.ErpCustomerIsGuestAction, OrdinalIgnoreCase));
      var customerIsGuestAction = customerIsGuestActionParameter == null ? string.Empty :
        customerIsGuestActionParameter.Value;
      if (customerIsGuestActionParameter == null) {
        JobLogger.Info(string.Format(Constants.Messages.ParameterNotFoundMessage,
          Constants.Parameters.ErpCustomerIsGuestAction));
      }

      var customerIsNewActionParameter =
        jobStep.JobDefinitionStepParameters.FirstOrDefault(p =>
          p.Name.Equals(Constants.Parameters.ErpCustomerIsNewAction, OrdinalIgnoreCase));
      var customerIsNewAction = customerIsNewActionParameter == null ? string.Empty :
        customerIsNewActionParameter.Value;
      if (customerIsNewActionParameter == null) {
        JobLogger.Info(string.Format(Constants.Messages.ParameterNotFoundMessage,
          Constants.Parameters.ErpCustomerIsNewAction));
      }

      var integrationProcessorCustomerBase = new IntegrationProcessorCustomerSubmitInfo {
        CustomerGenericId = customerGenericId,
        CustomerIsDropShipAction = customerIsDropShipAction,
        CustomerIsGuestAction = customerIsGuestAction,
        CustomerIsNewAction = customerIsNewAction
      };
      return integrationProcessorCustomerBase;
    }

    protected virtual SubmitCustomerResponse ProcessCustomerIsDropShipAction(
      SiteConnection siteConnection,
      IntegrationJob integrationJob,
      JobDefinitionStep jobStep,
      bool isBillToCustomer,
      string customerIsDropShipAction) {
      SubmitCustomerResponse submitCustomerResponse = null;
      JobLogger.Info(string.Format(Constants.Messages.ProcessingIsDropShipActionLogMessage, customerIsDropShipAction));
      // The switch compares action names case-sensitively, so "newshipto" is not "NewShipTo" and
      // lands in the default, which throws.
      switch (customerIsDropShipAction) {
        case "NewShipTo":
          // A drop-ship address keeps the supplied customer number and takes the next free
          // sequence; no generic id is passed, so the optional argument stays empty.
          submitCustomerResponse = CreateCustomer(
            siteConnection,
            integrationJob,
            jobStep,
            isBillToCustomer,
            CreateCustomerType.SuppliedCustomerNumberNextAvailableCustomerSequence);
          break;
        // AddToOrder creates nothing and returns null, which Execute turns into an empty dataset.
        case "AddToOrder":
          break;
        default:
          throw new ArgumentException(
            string.Format(Constants.Messages.UnknownCustomerIsDropShopActionExceptionMessage, customerIsDropShipAction));
      }

      return submitCustomerResponse;
    }

    /// <summary>
    /// Implemented by subclasses; createCustomerType says where the customer number and sequence
    /// come from, and only the generic-customer actions pass customerGenericId.
    /// </summary>
    protected abstract SubmitCustomerResponse CreateCustomer(
      SiteConnection siteConnection,
      IntegrationJob integrationJob,
      JobDefinitionStep jobStep,
      bool isBillToCustomer,
      CreateCustomerType createCustomerType,
      string customerGenericId = "");

    protected virtual SubmitCustomerResponse ProcessCustomerIsGuestAction(
      SiteConnection siteConnection,
      IntegrationJob integrationJob,
      JobDefinitionStep jobStep,
      bool isBillToCustomer,
      string customerIsGuestAction,
      string customerGenericId) {
      SubmitCustomerResponse submitCustomerResponse = null;
      JobLogger.Info(string.Format(Constants.Messages.ProcessingIsGuestActionLogMessage, customerIsGuestAction));
      switch (customerIsGuestAction) {
        // A guest turned into a full customer keeps both the supplied number and the supplied
        // sequence.
        case "NewCustomer":
          submitCustomerResponse = CreateCustomer(
            siteConnection,
            integrationJob,
            jobStep,
            isBillToCustomer,
            CreateCustomerType.SuppliedCustomerNumberSuppliedCustomerSequence);
          break;
        // Puts the guest as a ship-to under the generic customer; an empty generic id, as when the
        // parameter is missing, throws before CreateCustomer is called.
        case "ShipToOnGenericCustomer":
          if (string.IsNullOrEmpty(customerGenericId)) {
            throw new ArgumentException(Constants.Messages.InvalidCustomerGenericIdExceptionMessage);
          }

          submitCustomerResponse = CreateCustomer(
            siteConnection,
            integrationJob,
            jobStep,
            isBillToCustomer,
            CreateCustomerType.GenericCustomerNumberNextAvailableCustomerSequence,
            customerGenericId);
          break;
        case "AddToOrder":
          break;
        default:
          throw new ArgumentException(string.Format(Constants.Messages.UnknownCustomerIsGuestActionExceptionMessage, customerIsGuestAction));
      }

      return submitCustomerResponse;
    }

    /// <summary>
    /// Unlike the other two Process methods, isBillToCustomer comes last in the arguments here, and
    /// this is the only one that writes the ERP result back into the job's initial data.
    /// </summary>
    protected virtual SubmitCustomerResponse ProcessCustomerIsNewAction(
      SiteConnection siteConnection,
      IntegrationJob integrationJob,
      JobDefinitionStep jobStep,
      string customerIsNewAction,
      string customerGenericId,
      bool isBillToCustomer) {
      SubmitCustomerResponse submitCustomerResponse;
      JobLogger.Info(string.Format(Constants.Messages.ProcessingIsNewActionLogMessage, customerIsNewAction));
      switch (customerIsNewAction) {
        case "NewCustomer":
          // A bill-to customer keeps its supplied sequence; a ship-to gets the next available
          // sequence under the supplied number.
          submitCustomerResponse = CreateCustomer(
            siteConnection,
            integrationJob,
            jobStep,
            isBillToCustomer,
            isBillToCustomer ? CreateCustomerType.SuppliedCustomerNumberSuppliedCustomerSequence
              : CreateCustomerType.SuppliedCustomerNumberNextAvailableCustomerSequence);
          break;
        case "GenericCustomer":
          if (string.IsNullOrEmpty(customerGenericId)) {
            throw new ArgumentException(Constants.Messages.InvalidCustomerGenericIdExceptionMessage);
          }

          submitCustomerResponse = CreateCustomer(
            siteConnection,
            integrationJob,
            jobStep,
            isBillToCustomer,
            CreateCustomerType.GenericCustomerNumberNextAvailableCustomerSequence,
            customerGenericId);
          break;
        default:
          throw new ArgumentException(string.Format(Constants.Messages.UnknownCustomerIsNewActionExceptionMessage, customerIsNewAction));
      }

      // Reached only after a create call, since every other case above throws; afterwards
      // InitialData carries the new ERP values.
      UpdateInitialDataSetWithCustomerErpData(integrationJob, isBillToCustomer, submitCustomerResponse);
      return submitCustomerResponse;
    }

    /// <summary>
    /// Writes to every row of the chosen table, not just the row Execute selected: bill-to stamps
    /// the ERP number on all customer rows, ship-to stamps number and sequence on all ship-to rows.
    /// </summary>
    protected virtual void UpdateInitialDataSetWithCustomerErpData(
      IntegrationJob integrationJob,
      bool isBillToCustomer,
      SubmitCustomerResponse submitCustomerResponse) {
      // The dataset is rebuilt from the job's XML, changed, and saved back to
      // integrationJob.InitialData.
      var dataset = XmlDatasetManager.ConvertXmlToDataset(integrationJob.InitialData);
      if (isBillToCustomer) {
        foreach (DataRow dataRow in dataset.Tables[Constants.Data.CustomerTable].Rows) {
          dataRow[Constants.Data.ErpNumberColumn] = submitCustomerResponse.ErpCustomerNumber;
        }
      }
      else {
        foreach (DataRow dataRow in dataset.Tables[Constants.Data.ShipToTable].Rows) {
          dataRow[Constants.Data.ErpNumberColumn] = submitCustomerResponse.ErpCustomerNumber;
          dataRow[Constants.Data.ErpSequenceColumn] = submitCustomerResponse.ErpCustomerSequence;
        }
      }

      integrationJob.InitialData = XmlDatasetManager.ConvertDatasetToXml(dataset);
    }

    /// <summary>
    /// A null response gives a dataset with no tables; otherwise one table with a single row
    /// holding the customer and ERP number and sequence. Columns added by name alone are string
    /// columns, so the values are stored as text.
    /// </summary>
    protected virtual DataSet CreateResponseDataSet(SubmitCustomerResponse submitCustomerResponse) {
      if (submitCustomerResponse == null) {
        return new DataSet();
      }

      var submitCustomerTable = new DataTable(Constants.Data.CustomerSubmitTable);
      submitCustomerTable.Columns.Add(Constants.Data.CustomerNumberColumn);
      submitCustomerTable.Columns.Add(Constants.Data.CustomerSequenceColumn);
      submitCustomerTable.Columns.Add(Constants.Data.ErpCustomerNumberColumn);
      submitCustomerTable.Columns.Add(Constants.Data.ErpCustomerSequenceColumn);
      submitCustomerTable.Rows.Add(
        submitCustomerResponse.CustomerNumber,
        submitCustomerResponse.CustomerSequence,
        submitCustomerResponse.ErpCustomerNumber,
        submitCustomerResponse.ErpCustomerSequence);
      return new DataSet { Tables = { submitCustomerTable } };
    }

    /// <summary>
    /// Called only from Execute, for rows with an ERP number that CustomerAlreadyExists confirms;
    /// this class does not write its response back into InitialData.
    /// </summary>
    protected abstract SubmitCustomerResponse UpdateCustomer(SiteConnection siteConnection,
      IntegrationJob integrationJob,
      JobDefinitionStep jobStep,
      bool isBillToCustomer);
  }

  /// <summary>
  /// Carries the four step parameter values from PopulateCustomerSubmitParameters into Execute;
  /// each is an empty string when its parameter is missing.
  /// </summary>
  public class IntegrationProcessorCustomerSubmitInfo {
    public string CustomerGenericId;
    public string CustomerIsDropShipAction;
    public string CustomerIsGuestAction;
    public string CustomerIsNewAction;
  }
}
