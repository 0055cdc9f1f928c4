// Stand-in for the Delphi for .NET runtime's System unit (Borland.Delphi.System): only the members
// that the licensing component calls.
using System;
using System.Reflection;

namespace Borland.Delphi.System
{
	public static class Unit
	{
		// 1-based position of Substr in S, 0 when it is absent.
		public static int Pos(string Substr, string S)
		{
			if (string.IsNullOrEmpty(Substr) || S == null)
				return 0;
			return S.IndexOf(Substr, StringComparison.Ordinal) + 1;
		}

		public static string __n52585a4b315c98648166f32b(char C)
		{
			return C.ToString();
		}

		public static int __n5c13c701d68c16d38d30a747(string S1, string S2)
		{
			return string.CompareOrdinal(S1 ?? "", S2 ?? "");
		}

		public static void __ncafe2d68e7e29d260da0ace1(ref string S, int Index, char C)
		{
			char[] chars = S.ToCharArray();
			chars[Index] = C;
			S = new string(chars);
		}
	}

	public class __na21253d601aa31a4612b438b
	{
		public RuntimeTypeHandle FInstanceTypeHandle;

		public __na21253d601aa31a4612b438b()
		{
		}
	}

	public class TClass
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TAliasTypeAttribute : Attribute
	{
		public TAliasTypeAttribute(Type AliasType)
		{
		}
	}

	public static class TObjectHelper
	{
		private static __na21253d601aa31a4612b438b ClassOf(Type AType)
		{
			if (AType == null)
				return null;
			__na21253d601aa31a4612b438b result = new __na21253d601aa31a4612b438b();
			result.FInstanceTypeHandle = AType.TypeHandle;
			return result;
		}

		public static void Free(object Self)
		{
			IDisposable disposable = Self as IDisposable;
			if (disposable != null)
				disposable.Dispose();
		}

		public static __na21253d601aa31a4612b438b ClassType(object Self)
		{
			return ClassOf(Self.GetType());
		}

		public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return ClassInfo(Self).Name;
		}

		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, string Name)
		{
			return string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
		}

		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return ClassOf(ClassInfo(Self).BaseType);
		}

		public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return Type.GetTypeFromHandle(Self.FInstanceTypeHandle);
		}

		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return AClass != null && ClassInfo(AClass).IsAssignableFrom(ClassInfo(Self));
		}

		public static MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, string AName)
		{
			return ClassInfo(Self).GetMethod(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
		}

		public static string MethodName(__na21253d601aa31a4612b438b Self, MemberInfo ACode)
		{
			return ACode == null ? "" : ACode.Name;
		}

		public static object FieldAddress(object Self, string AName)
		{
			return Self.GetType().GetField(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		}

		// No message handlers here: every message goes to the default handler, which ignores it.
		public static void Dispatch(object Self, ref object Message)
		{
		}
	}
}
