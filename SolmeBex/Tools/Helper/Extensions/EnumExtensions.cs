using System;
using System.Collections.Generic;

namespace SolmeBex.Tools.Helper.Extensions
{
	public static class EnumExtensions
	{
		public static Dictionary<int, string> ToDictionary(this Enum obj)
		{
			return obj.ToDictionary(false);
		}

		/// <summary>
		/// Gets enum items from the Enum, mapping each value to its name.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="useResourceFile">Not yet implemented</param>
		/// <returns></returns>
		public static Dictionary<int, string> ToDictionary(this Enum obj, bool useResourceFile)
		{
			Type type = obj.GetType();

			// Never true for a real Enum value, since every enum type derives directly from
			// System.Enum.
			if (type.BaseType != typeof(Enum))
			{
				throw new ArgumentException("T must be of type System.Enum");
			}
			Dictionary<int, string> d = new Dictionary<int, string>();

			foreach (var e in Enum.GetValues(type))
			{
				// Converted, not unboxed, so enums of any underlying type work; aliases share
				// one value and name.
				int key = Convert.ToInt32(e);
				string name = e.ToString();
				d[key] = name;
			}
			return d;
		}

		/// <summary>
		/// Prüft, ob der Wert eines der Enum-Member als Flag enthält
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static bool IsDefined(this Enum value)
		{
			if (value == null)
				return false;

			foreach (Enum e in Enum.GetValues(value.GetType()))
			{
				// A zero member is contained in every value, so it only counts for the value zero.
				if (value.HasFlag(e) && (e.Equals(value) || !e.Equals(Enum.ToObject(e.GetType(), 0))))
					return true;
			}
			return false;
		}

		public static bool Has<T>(this Enum type, T value)
		{
			try
			{
				// Unboxing to int fails for non-int enums; the exception is swallowed and false
				// returned.
				return ((int)(object)type & (int)(object)value) == (int)(object)value;
			}
			catch
			{
				return false;
			}
		}

		public static bool Is<T>(this Enum type, T value)
		{
			try
			{
				return (int)(object)type == (int)(object)value;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Add and Remove throw for any T whose boxed value is not an int, including enums on other
		/// underlying types.
		/// </summary>
		public static T Add<T>(this Enum type, T value)
		{
			try
			{
				return (T)(object)((int)(object)type | (int)(object)value);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(string.Format("Could not append value from enumerated type '{0}'.", typeof(T).Name), ex);
			}
		}

		public static T Remove<T>(this Enum type, T value)
		{
			try
			{
				return (T)(object)((int)(object)type & ~(int)(object)value);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(string.Format("Could not remove value from enumerated type '{0}'.", typeof(T).Name), ex);
			}
		}

	}
}
