// Plain stand-in for the Boo runtime that UnityScript-converted scripts call (Boo.Lang.Runtime.
// RuntimeServices), not the Boo runtime itself: only the operators the game's scripts use. The
// namespaces Boo.Lang and UnityScript.Lang only need to exist for the scripts' using lines.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// The "+" of a UnityScript expression whose operands were not both known numbers: a string
		// with anything gives the concatenated text, e.g. "0" + 7 is "07" and 12 + "" is "12".
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, int rhs) { return lhs + rhs.ToString(CultureInfo.InvariantCulture); }
		public static string op_Addition(int lhs, string rhs) { return lhs.ToString(CultureInfo.InvariantCulture) + rhs; }

		// The "==" of UnityScript on untyped values: the same object, or equal values, where
		// numbers of different kinds compare by value (a boxed 0 equals 0 or 0.0).
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs)) return true;
			if (lhs == null || rhs == null) return false;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}

		static bool IsNumber(object o)
		{
			switch (Type.GetTypeCode(o.GetType()))
			{
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
				case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}
	}
}

namespace Boo.Lang
{
	// Placeholder so the namespace exists.
	internal static class BooLangPlaceholder { }
}

namespace UnityScript.Lang
{
	// Placeholder so the namespace exists.
	internal static class UnityScriptLangPlaceholder { }
}
