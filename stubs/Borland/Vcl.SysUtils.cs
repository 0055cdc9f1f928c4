// Stand-in for the VCL's SysUtils unit (Borland.Vcl.SysUtils): only the members that the licensing
// component calls.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Borland.Delphi.System;

namespace Borland.Vcl.SysUtils
{
	public static class Unit
	{
		public static string AnsiUpperCase(string S)
		{
			return S.ToUpper(CultureInfo.CurrentCulture);
		}

		// 1-based position of Substr in S, 0 when it is absent.
		public static int AnsiPos(string Substr, string S)
		{
			return Borland.Delphi.System.Unit.Pos(Substr, S);
		}

		public static int AnsiCompareStr(string S1, string S2)
		{
			return string.Compare(S1, S2, StringComparison.CurrentCulture);
		}

		// Throws FormatException or OverflowException when S is not a whole number.
		public static int StrToInt(string S)
		{
			return int.Parse(S, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		// A number (0 is false, any other true) or the word True or False, in any case; anything
		// else throws FormatException. The second argument does not change what is accepted.
		public static bool StrToBool(string S, bool UseBoolStrs)
		{
			int number;
			if (int.TryParse(S, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
				return number != 0;
			if (string.Equals(S, "True", StringComparison.OrdinalIgnoreCase))
				return true;
			if (string.Equals(S, "False", StringComparison.OrdinalIgnoreCase))
				return false;
			throw new FormatException("'" + S + "' is not a valid boolean value");
		}
	}

	// Delphi's exception constructors as class methods: Self is the class of the exception made.
	public static class ExceptionHelper
	{
		public static Exception CreateFmt(__na21253d601aa31a4612b438b Self, string Msg, params object[] Args)
		{
			int next = 0;
			// Each format directive (%s, %d, %5.2f ...) takes the next argument.
			string message = Regex.Replace(Msg, "%[-0-9.:]*[a-zA-Z]", match => Convert.ToString(Args[next++], CultureInfo.CurrentCulture));
			return Create(Self, message);
		}

		public static Exception CreateHelp(__na21253d601aa31a4612b438b Self, string Msg, int AHelpContext)
		{
			return Create(Self, Msg);
		}

		public static Exception CreateFmtHelp(__na21253d601aa31a4612b438b Self, string Msg, object[] Args, int AHelpContext)
		{
			return CreateFmt(Self, Msg, Args);
		}

		public static int HResult(Exception Self)
		{
			return Self.HResult;
		}

		private static Exception Create(__na21253d601aa31a4612b438b Self, string Msg)
		{
			return (Exception)Activator.CreateInstance(TObjectHelper.ClassInfo(Self), Msg);
		}
	}
}
