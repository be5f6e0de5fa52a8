/*
 * Root of the result types: a status pair, a property dictionary and a message list, with Message
 * exposing all message texts as one string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Newtonsoft.Json;

namespace Jalnotec.Core.Services
{
    [Serializable]
    public abstract class ResultBase : IPropertiesDictionary, IHandlerResult
    {
        /// <summary>
        /// A new result reads as success and has empty, non-null Properties and Messages, so
        /// callers can add to them at once.
        /// </summary>
        protected ResultBase()
        {
            this.ResultCode = ResultCode.Success;
            this.SubCode = SubCode.Success;
            this.Properties = new Dictionary<string, string>();
            this.Messages = new Collection<ResultMessage>();
        }

        [JsonIgnore]
        public ResultCode ResultCode { get; set; }

        [JsonIgnore]
        public SubCode SubCode { get; set; }

        [JsonIgnore]
        public string Message
        {
            // Joins the texts with Environment.NewLine; with no messages it returns an empty
            // string, not null.
            get
            {
                return string.Join(Environment.NewLine, this.Messages.Select(m => m.Message));
            }
        }

        [JsonIgnore]
        public Dictionary<string, string> Properties { get; set; }

        [JsonIgnore]
        public ICollection<ResultMessage> Messages { get; set; }
    }

    public class ResultMessage
    {
        public ResultMessage()
        {
            this.Name = string.Empty;
            this.Message = string.Empty;
        }

        public string Name { get; set; }

        public string Message { get; set; }
    }
}
