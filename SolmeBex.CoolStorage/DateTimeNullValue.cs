using System;

namespace SolmeBex.CoolStorage
{
	  /// <summary>
	  /// Flag values 1, 2 and 4 combine, e.g. Min | Now = 5.
	  /// </summary>
	  [Flags]
		/// <summary>
		/// Steuert die Kalendariche Lage für die Angabe einer DateTime Wertes. 
		/// Bsp: 19.03.2015 - 00:00:00 = Min
		/// 19.03.2015 - 23:59:59 = Max
		/// Es können auch mehre Werte (Flags) Kombiert werden.
		/// </summary>
		public enum DateTimeNullValue
		{
			/// <summary>
			/// Wählt das Min Sekunden eines Tages aus. 00:00:00
			/// </summary>
			Min = 0x0001,
			/// <summary>
			/// Wählt das Max Sekunden eines Tages aus. 23:59:59
			/// </summary>
			Max = 0x0002,
			/// <summary>
			/// Wählt das Now Datum aus.
			/// </summary>
			Now = 0x0004
		}
}
