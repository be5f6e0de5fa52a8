/*
 * Turns a pipeline result with an Error code into a plain Exception carrying its message. Null
 * results and other codes return without doing anything.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public static class PipelineHelper
    {
        public static void VerifyResults(PipeResultBase result)
        {
            if (result != null && result.ResultCode == ResultCode.Error)
            {
                throw new Exception(result.Message);
            }
        }
    }
}
