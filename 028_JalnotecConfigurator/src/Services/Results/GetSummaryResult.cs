/*
 * Adds summary data to ConfiguratorResult: net price, notes, flags, cancel route values, and
 * option rows as string triples.
 */
using System;
using System.Collections.Generic;
using System.Web.Routing;
using Jalnotec.Configurator.Services.Dtos;
using Jalnotec.Data.Entities;

namespace Jalnotec.Configurator.Services.Results
{
	public class GetSummaryResult : ConfiguratorResult
	{
		public GetSummaryResult()
		{
		}

		public decimal UnitNetPrice { get; set; }

		public string OrderLineNotes { get; set; }

		public bool DisplaySummary { get; set; }

		public bool CantBuy { get; set; }

		public RouteValueDictionary CancelRouteValues { get; set; }

		/// <summary>
		/// Unlike the list in ConfiguratorSummaryViewModel, this one starts null because the empty
		/// constructor sets nothing.
		/// </summary>
		public IList<Tuple<string, string, string>> ConfigurationOptions { get; set; }
	}
}
