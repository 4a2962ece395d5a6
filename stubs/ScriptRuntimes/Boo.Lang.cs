// A small stand-in for the Boo.Lang runtime (Boo.Lang.Runtime.RuntimeServices), not the real one:
// only the members the game's scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Joins the two as text, the value printed the way the language prints it (invariant
		// culture: 3.0 prints as "3", 2.5 as "2.5").
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
		}

		// Returns the value as the type asked for; a value that already is of that type is returned as is.
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}
	}
}
