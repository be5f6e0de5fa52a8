/*
 * Computes an order's tax through a Vertex client chosen by the configured API version. The
 * client's result is written to the order's StateTax. Failures are logged and then rethrown.
 */
using System;
using System.Runtime.CompilerServices;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Data.Entities;
using Jalnotec.TaxCalculator.Vertex.Factories;
using Jalnotec.TaxCalculator.Vertex.SystemSettings;

namespace Jalnotec.TaxCalculator.Vertex
{
	[DependencyName("Vertex")]
	public sealed class TaxCalculatorVertex : ITaxCalculator, IDependency, IExtension
	{
		private readonly IVertexTaxClientFactory _vertexTaxClientFactory;
		private readonly VertexTaxSettings _vertexTaxSettings;

		public TaxCalculatorVertex(IVertexTaxClientFactory vertexTaxClientFactory, VertexTaxSettings vertexTaxSettings)
		{
			_vertexTaxClientFactory = vertexTaxClientFactory;
			_vertexTaxSettings = vertexTaxSettings;
		}

		public void CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder)
		{
			try
			{
				// Resetting first means a failed call leaves zero tax and TaxCalculated false
				// rather than stale values.
				customerOrder.StateTax = Decimal.Zero;
				customerOrder.TaxCalculated = false;

				var taxClient = _vertexTaxClientFactory.GetVertexTaxClient(_vertexTaxSettings.ClientVersion.ToString());

				customerOrder.StateTax = taxClient.CalculateTax(originAddress, customerOrder);

				customerOrder.TaxCalculated = true;
			}
			catch (Exception ex)
			{
				LogHelper.For(this).Error($"Error running Vertex CalculateTax method: {ex.Message}", ex, "TaxCalculator_Vertex");
				// A bare throw keeps the original stack trace, so the caller still sees the
				// failure after it is logged.
				throw;
			}
		}

		/// <summary>
		/// Posting is a no-op for this calculator.
		/// </summary>
		public void PostTax(OriginAddress originAddress, CustomerOrder customerOrder)
		{			
		}
	}
}
