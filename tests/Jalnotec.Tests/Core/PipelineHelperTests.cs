/*
 * Checks PipelineHelper's error results. Creating one sets the error codes and adds its message
 * unless an equal message, ignoring case, is already there. Copying one carries over the codes and
 * joins all messages into a single message. VerifyResults throws with that text for an error
 * result and accepts a plain or null result.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services;
    using Xunit;

    public class PipelineHelperTests
    {
        private class Result : PipeResultBase
        {
        }

        [Fact]
        public void CreateErrorPipelineResult_SetsTheCodes_AndAddsAMessageOnceIgnoringCase()
        {
            var result = PipelineHelper.CreateErrorPipelineResult(new Result(), SubCode.NotFound, "Cart not found");
            // Repeating the message in upper case must not add a second one.
            PipelineHelper.CreateErrorPipelineResult(result, SubCode.NotFound, "CART NOT FOUND");

            Assert.Equal(ResultCode.Error, result.ResultCode);
            Assert.Equal(SubCode.NotFound, result.SubCode);
            Assert.Equal("Cart not found", result.Messages.Single().Message);
        }

        [Fact]
        public void CopyResult_CarriesTheCodesAndMessages_AndVerifyResultsThrowsOnAnError()
        {
            var failed = PipelineHelper.CreateErrorPipelineResult(new Result(), SubCode.GeneralFailure, "first");
            failed.Messages.Add(new ResultMessage { Message = "second" });

            var copy = PipelineHelper.CopyResult(new Result(), failed);

            Assert.Equal(ResultCode.Error, copy.ResultCode);
            Assert.Equal(SubCode.GeneralFailure, copy.SubCode);
            // The two messages become one, joined by Environment.NewLine.
            Assert.Equal("first" + Environment.NewLine + "second", copy.Messages.Single().Message);
            // The thrown exception carries the result's Message text.
            Assert.Equal(copy.Message, Assert.Throws<Exception>(() => PipelineHelper.VerifyResults(copy)).Message);
            PipelineHelper.VerifyResults(new Result());
            // A null result passes without throwing.
            PipelineHelper.VerifyResults(null);
        }
    }
}
