// C1.Win.C1FlexGrid.Util: two screens import the namespace (using none of it); it holds the
// stand-in's conversion of typed cell text.
using System;
using System.Globalization;

namespace C1.Win.C1FlexGrid.Util
{
	public static class CellText
	{
		// Typed text as the column's type: blank is null; false when an int/decimal does not parse.
		public static bool TryChange(object value, Type type, out object result)
		{
			result = value is string && ((string)value).Trim() == "" ? null : value;
			if (!(result is string) || (type != typeof(int) && type != typeof(decimal))) return true;
			try { result = Convert.ChangeType(((string)result).Trim(), type, CultureInfo.CurrentCulture); return true; }
			catch (FormatException) { return false; }
			catch (OverflowException) { return false; }
		}
	}
}
