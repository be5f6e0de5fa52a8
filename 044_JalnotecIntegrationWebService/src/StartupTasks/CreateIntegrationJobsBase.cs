/*
 * Base class for startup tasks that seed integration job definitions so that running them again
 * does not create duplicates. Each helper first looks for an existing item and creates one only
 * when none matches; a match is returned or kept as it is, without updating its other fields.
 * AddJobDefinition returns the definition that AddJobDefinitionStep and AddJobDefinitionParameter
 * add children to, and AddJobDefinitionStep returns the step that the field-map and step-parameter
 * helpers extend. Only CreateInternalIntegrationConnection and ScheduleRecurringJob call Save on
 * the shared unit of work. Other changes stay pending until a later Save.
 */
namespace Jalnotec.Integration.WebService.StartupTasks
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.Linq;

  using Jalnotec.Common.Extensions;
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.BootStrapper;
  using Jalnotec.Core.Enums;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Plugins.Integration;
  using Jalnotec.Data.Entities;
  using Jalnotec.Integration.Enums;

  using Owin;

  public abstract class CreateIntegrationJobsBase : IStartupTask, IMultiInstanceDependency
  {
    /// <summary>
    /// The unit of work is obtained once per task instance, and every helper and Save call in this
    /// class goes through it.
    /// </summary>
    protected readonly IUnitOfWork UnitOfWork;
    protected readonly IIntegrationJobSchedulingService IntegrationJobSchedulingService;

    protected CreateIntegrationJobsBase(IUnitOfWorkFactory unitOfWorkFactory, IIntegrationJobSchedulingService integrationJobSchedulingService)
    {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
    }

    /// <summary>
    /// The actions to be performed as part of the startup task
    /// </summary>
    /// <param name="app">The <see cref="IAppBuilder"/> parameter.</param>
    /// <param name="config">The <see cref="System.Web.Http.HttpConfiguration"/> parameter.</param>
    public abstract void Run(IAppBuilder app, System.Web.Http.HttpConfiguration config);

    protected virtual JobDefinition AddJobDefinition(
      JobDefinitionStandardJobName jobDefinitionStandardJobName,
      IntegrationConnection connection,
      string preProcessor,
      string integrationProcessor,
      string postProcessor,
      IRepository<JobDefinition> jobDefinitionRepository,
      JobDefinitionType jobType,
      string description)
    {
      // The lookup is by standard job name first and then by display name; see GetJobDefinition.
      JobDefinition jobDefinition = this.GetJobDefinition(jobDefinitionStandardJobName, jobDefinitionRepository);
      if (jobDefinition == null)
      {
        // The new definition starts with empty step and parameter lists, so the Add helpers can
        // add to them right away.
        jobDefinition = new JobDefinition
        {
          Name = jobDefinitionStandardJobName.GetAttribute<DisplayAttribute>().Name,
          StandardJobName = jobDefinitionStandardJobName.ToString(),
          DebuggingEnabled = false,
          Description = description,
          IntegrationConnection = connection,
          JobType = jobType.ToString(),
          PostProcessor = postProcessor,
          PreProcessor = preProcessor,
          IntegrationProcessor = integrationProcessor,
          JobDefinitionSteps = (ICollection<JobDefinitionStep>) new List<JobDefinitionStep>(),
          JobDefinitionParameters = (ICollection<JobDefinitionParameter>) new List<JobDefinitionParameter>()
        };
        // The definition is inserted but not saved here.
        jobDefinitionRepository.Insert(jobDefinition);
      }
      else if (jobDefinition.StandardJobName.IsBlank())
        jobDefinition.StandardJobName = jobDefinitionStandardJobName.ToString();
      // A definition that was found by display name but has a blank StandardJobName gets that name
      // filled in. The next lookup then matches on the first query. The change is not saved here.
      return jobDefinition;
    }

    protected virtual JobDefinition GetJobDefinition(
      JobDefinitionStandardJobName jobDefinitionStandardJobName,
      IRepository<JobDefinition> jobDefinitionRepository)
    {
      string standardJobName = jobDefinitionStandardJobName.ToString();
      // The display name is read from the enum member's DisplayAttribute, and the result is used
      // without a null check.
      string standardJobNameDisplay = jobDefinitionStandardJobName.GetAttribute<DisplayAttribute>().Name;
      // SingleOrDefault throws if two rows share the standard name. The fallback by display name
      // uses FirstOrDefault, so it accepts duplicates and takes the first one.
      JobDefinition jobDefinition = jobDefinitionRepository.GetTable().SingleOrDefault(o => o.StandardJobName == standardJobName);
      if (jobDefinition == null)
        jobDefinition = jobDefinitionRepository.GetTable().FirstOrDefault(o => o.Name == standardJobNameDisplay);
      return jobDefinition;
    }

    protected virtual void AddJobDefinitionParameter(
      JobDefinition jobDefinition,
      string parameterName,
      string prompt,
      string defaultValue,
      string valueType,
      int sequence = 1)
    {
      // Names are compared ignoring case, so an existing "Days" blocks adding "days". The existing
      // parameter keeps its own prompt, default and type.
      if (jobDefinition.JobDefinitionParameters.Any(o => o.Name.EqualsIgnoreCase(parameterName)))
        return;
      jobDefinition.JobDefinitionParameters.Add(new JobDefinitionParameter
      {
        Name = parameterName,
        Prompt = prompt,
        DefaultValue = defaultValue,
        ValueType = valueType,
        Sequence = sequence
      });
    }

    protected virtual JobDefinitionStep AddJobDefinitionStep(
      JobDefinition jobDefinition,
      int sequence,
      string name,
      string objectName,
      string selectClause,
      string fromClause,
      string whereClause = "",
      string integrationProcessorOverride = "")
    {
      // Steps are identified only by Sequence. For example, a first call with sequence 2 creates
      // the step, and a second call with sequence 2 returns that same step even if its name or
      // clauses differ.
      if (jobDefinition.JobDefinitionSteps.All(o => o.Sequence != sequence))
      {
        JobDefinitionStep jobDefinitionStep = new JobDefinitionStep
        {
          Sequence = sequence,
          Name = name,
          ObjectName = objectName,
          SelectClause = selectClause,
          FromClause = fromClause,
          WhereClause = whereClause,
          IntegrationProcessorOverride = integrationProcessorOverride,
          JobDefinitionStepFieldMaps = (ICollection<JobDefinitionStepFieldMap>) new List<JobDefinitionStepFieldMap>(),
          JobDefinitionStepParameters = (ICollection<JobDefinitionStepParameter>) new List<JobDefinitionStepParameter>()
        };
        jobDefinition.JobDefinitionSteps.Add(jobDefinitionStep);
        return jobDefinitionStep;
      }
      return jobDefinition.JobDefinitionSteps.First(o => o.Sequence == sequence);
    }

    protected virtual void AddJobDefinitionStepFieldMap(
      JobDefinitionStep jobDefinitionStep,
      string fieldType,
      string fromProperty,
      string toProperty,
      bool overwrite,
      bool isErpKey,
      string lookupErrorHandling = "Ignore")
    {
      // A field map counts as a duplicate only when both FromProperty and ToProperty match exactly
      // (case-sensitive); the other settings are not compared.
      if (jobDefinitionStep.JobDefinitionStepFieldMaps.Any(o => o.FromProperty == fromProperty && o.ToProperty == toProperty))
        return;
      JobDefinitionStepFieldMap stepFieldMap = new JobDefinitionStepFieldMap
      {
        FieldType = fieldType,
        FromProperty = fromProperty,
        ToProperty = toProperty,
        Overwrite = overwrite,
        IsErpKey = isErpKey,
        LookupErrorHandling = lookupErrorHandling
      };
      jobDefinitionStep.JobDefinitionStepFieldMaps.Add(stepFieldMap);
    }

    protected virtual void AddJobDefinitionStepParameter(
      JobDefinitionStep jobDefinitionStep,
      string name,
      string defaultValue,
      string prompt,
      string valueType)
    {
      // As with definition parameters, names match ignoring case, and an existing parameter is
      // left unchanged.
      if (jobDefinitionStep.JobDefinitionStepParameters.Any(o => o.Name.EqualsIgnoreCase(name)))
        return;
      JobDefinitionStepParameter definitionStepParameter = new JobDefinitionStepParameter
      {
        Name = name,
        ValueType = valueType,
        DefaultValue = defaultValue,
        Prompt = prompt
      };
      jobDefinitionStep.JobDefinitionStepParameters.Add(definitionStepParameter);
    }

    protected virtual void ScheduleRecurringJob(JobDefinition jobDefinition, DateTime recurringDateTime)
    {
      // A null StandardJobName becomes an empty string.
      jobDefinition.StandardJobName = jobDefinition.StandardJobName ?? string.Empty;
      jobDefinition.RecurringJob = true;
      jobDefinition.RecurringStartDateTime = (DateTimeOffset) recurringDateTime;
      // Defaults apply only where a value is unset. For example, interval 0 with a blank type
      // becomes every 1 Hours, while an existing interval of 4 with type Days is kept.
      jobDefinition.RecurringInterval = jobDefinition.RecurringInterval == 0 ? 1 : jobDefinition.RecurringInterval;
      jobDefinition.RecurringType = jobDefinition.RecurringType.IsBlank() ? IntegrationRecurringType.Hours.ToString() : jobDefinition.RecurringType;
      // Saving before and after the scheduling call persists both the recurrence values set here
      // and any changes the scheduling service makes to the tracked definition.
      this.UnitOfWork.Save();
      // The scheduler is given the current time from DateTimeProvider, not recurringDateTime;
      // recurringDateTime is used only for RecurringStartDateTime.
      this.IntegrationJobSchedulingService.ScheduleRecurringJob(jobDefinition, DateTimeProvider.Current.Now, false);
      this.UnitOfWork.Save();
    }

    protected virtual IntegrationConnection CreateInternalIntegrationConnection()
    {
      IRepository<IntegrationConnection> repository = this.UnitOfWork.GetRepository<IntegrationConnection>();
      // The connection is found by the fixed name "Internal". SingleOrDefault throws if more than
      // one connection has that name.
      IntegrationConnection connection = repository.GetTable().SingleOrDefault(o => o.Name == "Internal");
      if (connection != null)
        return connection;
      connection = new IntegrationConnection
      {
        Name = "Internal",
        RunsOn = "Internal",
        ArchiveFolder = "C:\\Temp",
        ArchiveRetentionDays = 7,
        DebuggingEnabled = false,
        TypeName = IntegrationConnectionType.Internal.ToString(),
        SourceServerTimeZone = "Central Standard Time"
      };
      repository.Insert(connection);
      // The new connection is saved at once, so it is stored even if the calling task never saves
      // again.
      this.UnitOfWork.Save();
      return connection;
    }
  }
}
