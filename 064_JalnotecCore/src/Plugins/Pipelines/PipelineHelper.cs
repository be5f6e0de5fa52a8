/*
 * Static helpers for pipeline results: throwing when a result is an error, copying status and text
 * from one result into another, and setting a status with an optional message while keeping
 * Messages free of repeats.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public static class PipelineHelper
    {
        /// <summary>
        /// A null result passes without error, while an Error result throws an Exception carrying
        /// Message, which is every message joined by newlines.
        /// </summary>
        public static void VerifyResults(this PipeResultBase result)
        {
            if (result != null && result.ResultCode == ResultCode.Error)
            {
                throw new Exception(result.Message);
            }
        }

        public static TTo CopyResult<TTo, TFrom>(TTo toResult, TFrom fromResult) 
            where TTo : PipeResultBase
            where TFrom : PipeResultBase
        {
            toResult.ResultCode = fromResult.ResultCode;
            toResult.SubCode = fromResult.SubCode;

            // fromResult.Message joins all of its messages, so messages "A" and "B" arrive as one
            // entry, "A", a newline, then "B", and that entry is skipped if toResult already holds
            // an EqualsIgnoreCase match.
            if (fromResult.Message != null && toResult.Messages.All(m => !m.Message.EqualsIgnoreCase(fromResult.Message)))
            {
                toResult.Messages.Add(new ResultMessage { Message = fromResult.Message });
            }

            return toResult;
        }

        public static T CreatePipelineResult<T>(T result, ResultCode resultCode, SubCode subCode, string message = null) where T : PipeResultBase
        {
            result.ResultCode = resultCode;
            result.SubCode = subCode;

            if (message != null && result.Messages.All(m => !m.Message.EqualsIgnoreCase(message)))
            {
                result.Messages.Add(new ResultMessage { Message = message });
            }

            return result;
        }

        /// <summary>
        /// Shorthand for CreatePipelineResult with ResultCode.Error.
        /// </summary>
        public static T CreateErrorPipelineResult<T>(this T result, SubCode subCode, string message = null) where T : PipeResultBase
        {
            return PipelineHelper.CreatePipelineResult(result, ResultCode.Error, subCode, message);
        }
    }
}
