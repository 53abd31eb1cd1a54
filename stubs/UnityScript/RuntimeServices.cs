// Working replacement of the UnityScript/Boo runtime library (Boo.Lang.Runtime; not served by
// NuGet), written from the game's calls: coercions between boxed values, the operators that
// compiled UnityScript routes through the runtime, equality across boxed numbers, unboxing.
using System;
using System.Collections;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Converts value to toType: the value itself when it already is one, numbers across
		// widths, a collection into a typed array, or a user-defined implicit/explicit conversion.
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			Type fromType = value.GetType();
			if (IsNumeric(Type.GetTypeCode(toType)) && !toType.IsEnum && value is IConvertible && (IsNumeric(Type.GetTypeCode(fromType)) || value is bool || value is char))
			{
				return Convert.ChangeType(value, toType);
			}
			if (toType.IsEnum && IsNumeric(Type.GetTypeCode(fromType)))
			{
				return Enum.ToObject(toType, value);
			}
			if (toType.IsArray && value is IEnumerable && !(value is string))
			{
				Type elementType = toType.GetElementType();
				ArrayList items = new ArrayList();
				foreach (object item in (IEnumerable)value)
				{
					items.Add(Coerce(item, elementType));
				}
				Array result = Array.CreateInstance(elementType, items.Count);
				items.CopyTo(result);
				return result;
			}
			MethodInfo conversion = FindConversion(fromType, fromType, toType) ?? FindConversion(toType, fromType, toType);
			if (conversion != null)
			{
				return conversion.Invoke(null, new object[] { value });
			}
			return value;
		}

		private static MethodInfo FindConversion(Type declaringType, Type fromType, Type toType)
		{
			foreach (MethodInfo method in declaringType.GetMethods(BindingFlags.Public | BindingFlags.Static))
			{
				if ((method.Name == "op_Implicit" || method.Name == "op_Explicit") && method.ReturnType == toType)
				{
					ParameterInfo[] parameters = method.GetParameters();
					if (parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(fromType))
					{
						return method;
					}
				}
			}
			return null;
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return lhs + rhs;
		}

		// Equality as UnityScript sees it: boxed numbers of any width compare by value,
		// arrays compare element by element, anything else by Equals either way round.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs)
			{
				return true;
			}
			if (lhs == null)
			{
				return rhs.Equals(lhs);
			}
			if (rhs == null)
			{
				return lhs.Equals(rhs);
			}
			TypeCode lhsCode = NumericCode(lhs);
			TypeCode rhsCode = NumericCode(rhs);
			if (IsNumeric(lhsCode) && IsNumeric(rhsCode))
			{
				switch (WiderCode(lhsCode, rhsCode))
				{
					case TypeCode.Decimal:
						return Convert.ToDecimal(lhs) == Convert.ToDecimal(rhs);
					case TypeCode.Double:
						return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
					case TypeCode.Single:
						return Convert.ToSingle(lhs) == Convert.ToSingle(rhs);
					case TypeCode.UInt64:
						return Convert.ToUInt64(lhs) == Convert.ToUInt64(rhs);
					default:
						return Convert.ToInt64(lhs) == Convert.ToInt64(rhs);
				}
			}
			Array lhsArray = lhs as Array;
			Array rhsArray = rhs as Array;
			if (lhsArray != null && rhsArray != null)
			{
				if (lhsArray.Length != rhsArray.Length)
				{
					return false;
				}
				for (int i = 0; i < lhsArray.Length; i++)
				{
					if (!EqualityOperator(lhsArray.GetValue(i), rhsArray.GetValue(i)))
					{
						return false;
					}
				}
				return true;
			}
			return lhs.Equals(rhs) || rhs.Equals(lhs);
		}

		public static int UnboxInt32(object value)
		{
			if (value is int)
			{
				return (int)value;
			}
			return ((IConvertible)value).ToInt32(null);
		}

		public static float UnboxSingle(object value)
		{
			if (value is float)
			{
				return (float)value;
			}
			return ((IConvertible)value).ToSingle(null);
		}

		public static bool UnboxBoolean(object value)
		{
			if (value is bool)
			{
				return (bool)value;
			}
			return ((IConvertible)value).ToBoolean(null);
		}

		// Joins two arrays into a new array of elementType (UnityScript's array + array).
		public static Array AddArrays(Type elementType, Array lhs, Array rhs)
		{
			Array result = Array.CreateInstance(elementType, lhs.Length + rhs.Length);
			Array.Copy(lhs, 0, result, 0, lhs.Length);
			Array.Copy(rhs, 0, result, lhs.Length, rhs.Length);
			return result;
		}

		private static TypeCode NumericCode(object value)
		{
			return value is Enum ? TypeCode.Object : Type.GetTypeCode(value.GetType());
		}

		private static bool IsNumeric(TypeCode code)
		{
			switch (code)
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;
			}
			return false;
		}

		private static TypeCode WiderCode(TypeCode lhs, TypeCode rhs)
		{
			if (lhs == TypeCode.Decimal || rhs == TypeCode.Decimal)
			{
				return TypeCode.Decimal;
			}
			if (lhs == TypeCode.Double || rhs == TypeCode.Double)
			{
				return TypeCode.Double;
			}
			if (lhs == TypeCode.Single || rhs == TypeCode.Single)
			{
				return TypeCode.Single;
			}
			if ((lhs == TypeCode.UInt64 && rhs == TypeCode.UInt64))
			{
				return TypeCode.UInt64;
			}
			return TypeCode.Int64;
		}
	}
}
