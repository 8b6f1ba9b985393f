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
				// The unboxing cast throws for enums whose underlying type is not int; aliases
				// with the same value make Add throw on the duplicate key.
				int key = (int)e;
				string name = e.ToString();
				d.Add(key, name);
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
				// A zero member matches every value, so an enum with a None = 0 member makes this
				// always true.
				if (value.HasFlag(e))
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
