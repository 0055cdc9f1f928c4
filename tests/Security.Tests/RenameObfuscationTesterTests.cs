using System;
using System.Reflection;
using System.Reflection.Emit;
using NUnit.Framework;
using PrivaTo.TestSupport;

namespace Security.Tests
{
	[TestFixture]
	public class RenameObfuscationTesterTests
	{
		// A caller's subclass, as a project would write one; generic, so that NUnit does not run
		// it as a fixture of its own.
		public class SampleTester<T> : RenameObfuscationTester
		{
			private readonly Assembly _assembly;

			public SampleTester(Assembly assembly)
			{
				_assembly = assembly;
			}

			protected override Assembly GetAssemblyToTest()
			{
				return _assembly;
			}
		}

		/// <summary>
		/// Counts the assemblies built, so that each dynamic assembly gets a distinct name across
		/// tests.
		/// </summary>
		private static int _count;

		private static CustomAttributeBuilder DoNotRename()
		{
			return new CustomAttributeBuilder(typeof(DoNotRenameAttribute).GetConstructor(Type.EmptyTypes), new object[0]);
		}

		// One type holding one instance field; with keepNames both carry [DoNotRename].
		private static void DefineType(ModuleBuilder module, string typeName, string fieldName, bool keepNames)
		{
			TypeBuilder type = module.DefineType(typeName, TypeAttributes.Public);
			FieldBuilder field = type.DefineField(fieldName, typeof(int), FieldAttributes.Public);
			if (keepNames)
			{
				type.SetCustomAttribute(DoNotRename());
				field.SetCustomAttribute(DoNotRename());
			}
			type.CreateType();
		}

		private static ModuleBuilder NewModule()
		{
			AssemblyName name = new AssemblyName("ObfuscationSample" + (++_count));
			// With AssemblyBuilderAccess.Run the assembly lives only in memory and can be executed
			// but not saved.
			return AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run).DefineDynamicModule(name.Name);
		}

		private static SampleTester<object> Tester(ModuleBuilder module)
		{
			return new SampleTester<object>(module.Assembly);
		}

		[Test]
		public void PassesShortRenamableAndLongDoNotRenameNames()
		{
			ModuleBuilder module = NewModule();
			DefineType(module, "a", "b", false);
			DefineType(module, "Kept", "Count", true);
			EnumBuilder e = module.DefineEnum("e", TypeAttributes.Public, typeof(int));
			e.DefineLiteral("x", 0);
			e.CreateType();

			Tester(module).TestTypesAreObfuscated();
		}

		[Test]
		public void FailsOnEachNameOfTheWrongLength()
		{
			ModuleBuilder longType = NewModule();
			DefineType(longType, "abc", "b", false);
			ModuleBuilder longMember = NewModule();
			DefineType(longMember, "a", "abc", false);
			ModuleBuilder shortDoNotRename = NewModule();
			// The field name Count is long but marked; what fails here is the marked two-letter
			// type name ab.
			DefineType(shortDoNotRename, "ab", "Count", true);
			ModuleBuilder longEnumValue = NewModule();
			EnumBuilder e = longEnumValue.DefineEnum("e", TypeAttributes.Public, typeof(int));
			// An enum literal is checked like a member: an unmarked five-letter name fails.
			e.DefineLiteral("Value", 0);
			e.CreateType();

			foreach (ModuleBuilder module in new ModuleBuilder[] { longType, longMember, shortDoNotRename, longEnumValue })
			{
				// The assembly's name is the failure message, so a sample that wrongly passes can
				// be identified.
				Assert.Throws<AssertionException>(() => Tester(module).TestTypesAreObfuscated(), module.Assembly.FullName);
			}
		}
	}
}
