// Stand-in for the VCL units that the licensing component only initialises or names
// (Borland.Vcl.Variants, Borland.Vcl.StrUtils, Borland.Vcl.Types): their Unit classes and the
// Variant attribute.
using System;

namespace Borland.Vcl.Variants
{
	public static class Unit
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public class VariantAttribute : Attribute
	{
	}
}

namespace Borland.Vcl.StrUtils
{
	public static class Unit
	{
	}
}

namespace Borland.Vcl.Types
{
	public static class Unit
	{
	}
}
