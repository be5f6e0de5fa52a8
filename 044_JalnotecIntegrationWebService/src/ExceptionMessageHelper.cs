/*
 * Joins an exception's message with each inner exception's message, in order, each one prefixed by
 * " Inner Exception: ".
 */
using System;

namespace Jalnotec.Integration.WebService
{
	public static class ExceptionMessageHelper
	{
		public static string GetFullErrorMessage(Exception ex)
		{
			var result = ex.Message;

			while (ex.InnerException != null)
			{
				ex = ex.InnerException;
				result += " Inner Exception: " + ex.Message;
			}

			return result;
		}
	}
}
