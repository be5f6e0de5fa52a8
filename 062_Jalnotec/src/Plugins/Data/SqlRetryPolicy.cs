/*
 * Runs an action inside a unit-of-work transaction, and when the developer setting is on, runs it
 * under the Entity Framework SQL Azure execution strategy, which retries on transient SQL errors.
 * The local function starts a transaction only if none is active and saves and commits only the
 * one it started. On any failure it logs, rolls back and clears the unit of work before
 * rethrowing.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.Entity.Core;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Linq.Expressions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Plugins.Data
{
    public class SqlRetryPolicy : IRetryPolicy
    {
        private readonly DeveloperSettings developerSettings;

        public SqlRetryPolicy(DeveloperSettings developerSettings)
        {
            this.developerSettings = developerSettings;
        }

        public void Execute(Action action, IUnitOfWork unitOfWork)
        {
            // Each retry by the strategy runs this whole function again, so the active-transaction
            // check and the begin happen afresh on every attempt.
            void ActionWithErrorHandling()
            {
                var transactionIsAlreadyActive = unitOfWork.DataProvider.TransactionActive;
                this.BeginTransaction(transactionIsAlreadyActive, unitOfWork);
                var actionSucceeded = false;

                try
                {
                    action.Invoke();
                    actionSucceeded = true;
                }
                catch (Exception e)
                {
                    // The rollback and clear run whether or not this call started the transaction,
                    // so a failure also rolls back an outer transaction.
                    this.LogErrorAndRollback(e, unitOfWork);
                    throw;
                }
                finally
                {
                    // The commit sits in finally but runs only after success; a failed action has
                    // already been rethrown from the catch.
                    if (actionSucceeded)
                    {
                        this.CommitTransaction(transactionIsAlreadyActive, unitOfWork);
                    }
                }
            }

            if (this.developerSettings.EnableRetryOnHandlers)
            {
                var strategy = new SqlAzureExecutionStrategy();
                strategy.Execute(ActionWithErrorHandling);
            }
            else
            {
                ActionWithErrorHandling();
            }
        }
        
        private void BeginTransaction(bool transactionIsAlreadyActive, IUnitOfWork unitOfWork)
        {
            if (!transactionIsAlreadyActive)
            {
                unitOfWork.BeginTransaction();
            }
        }

        private void CommitTransaction(bool transactionIsAlreadyActive, IUnitOfWork unitOfWork)
        {
            if (!transactionIsAlreadyActive)
            {
                try
                {
                    // Pending changes are saved before the commit so they are written within the
                    // transaction; a failure here is logged, rolled back and rethrown like an
                    // action failure.
                    unitOfWork.Save();
                    unitOfWork.CommitTransaction();
                }
                catch (Exception e)
                {
                    this.LogErrorAndRollback(e, unitOfWork);
                    throw;
                }
            }
        }

        private void LogErrorAndRollback(Exception e, IUnitOfWork unitOfWork)
        {
            LogHelper.For(this).Error(e.Message, e);
            unitOfWork.RollbackTransaction();
            unitOfWork.Clear();
        }
    }
}
