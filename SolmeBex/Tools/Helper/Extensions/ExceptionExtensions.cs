using System;
using System.Reflection;

namespace SolmeBex.Tools.Helper.Extensions
{
	public static class ExceptionExtensions
	{
		/// <summary>
		/// Gibt zurück, ob die Exception Hierarchie die angegebene Exception enthält
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="ex"></param>
		/// <returns></returns>
		public static bool ContainsException<T>(this Exception ex)
		{
			Exception exOut;
			return ContainsException<T>(ex, out exOut);
		}

		public static bool ContainsException<T>(this Exception ex, out Exception exOut)
		{
			exOut = null;
			if (ex == null)
				return false;

			// Exact type match only; derived exception types are not found.
			if (ex.GetType() == typeof(T))
			{
				exOut = ex;
				return true;
			}

			// Walks the InnerException chain only; inner exceptions of an AggregateException
			// beyond the first are not searched.
			for (Exception e = ex; e.InnerException != null; e = e.InnerException)
			{
				if (e.InnerException.GetType() == typeof(T))
				{
					exOut = e.InnerException;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Hiermit ist ein rethrow möglich z.B. im Logger
		/// </summary>
		/// <param name="exception"></param>
		public static void PreserveStackTrace(this Exception exception)
		{
			// Uses a non-public runtime method; if the runtime does not have it,
			// preserveStackTrace is null and Invoke throws a NullReferenceException.
			MethodInfo preserveStackTrace = typeof(Exception).GetMethod("InternalPreserveStackTrace", BindingFlags.Instance | BindingFlags.NonPublic);
			preserveStackTrace.Invoke(exception, null);
		}

	}
}
