/*
 * Checks by reflection that names in a compiled assembly have the expected length. A subclass
 * supplies the assembly, and the NUnit test walks every type in it, skipping this tester, its
 * subclasses, marker attributes and one helper type name, and passes the rest to analyseType.
 * Names not marked DoNotRename must be shorter than three characters, and marked names must be
 * three or longer. Each violation is printed and recorded in a shared flag, so one run lists all
 * of them before the test fails once at the end.
 */
using System;
using System.Reflection;
using System.Security;
using NUnit.Framework;

public class DoNotRenameAttribute : Attribute
{
	public DoNotRenameAttribute()
	{}

	/// <summary>
	/// Checks compare TypeId text against this string rather than the attribute's type, so any
	/// attribute returning the same TypeId counts as the marker.
	/// </summary>
	public override object TypeId
	{
		get
		{
			return "DoNotRenameAttribute";
		}
	}
}

namespace PrivaTo.TestSupport
{
	[DoNotRename]
	public abstract class RenameObfuscationTester
	{
		/// <summary>
		/// Set by any violation in analyseType and read once after the whole walk; nothing here
		/// clears it.
		/// </summary>
		private bool _fail = false;
		/// <summary>
		/// Members with exactly these names are exempt from both length rules.
		/// </summary>
		private string[] MEMBER_NAMES_TO_IGNORE = new string[]{".ctor", "Invoke", "BeginInvoke", "EndInvoke", 
															"OnPaint", "OnMouseLeave", "OnMouseEnter", "OnResize", "OnFontChanged", "Dispose", "set_BackColor", "OnBackColorChanged", "set_Font", "get_Font", "GetEnumerator"};

		/// <summary>
		/// Worked boundary: a two-letter name such as "ab" passes as renamed, while "abc" at length
		/// 3 counts as kept.
		/// </summary>
		private const int MIN_LENGTH = 3;

		protected abstract Assembly GetAssemblyToTest();

		[CategoryAttribute("RenameObfuscationChecks")]
		[Test]
		[DoNotRename]
		public void TestTypesAreObfuscated()
		{
			foreach(Type type in GetAssemblyToTest().GetTypes() )
			{
				// don't look at RenameObfuscationTester or its subclasses
				//
				bool typeIsRenameObfuscationTester = type == typeof(RenameObfuscationTester);

				bool typeIsSubclassOfRenameObfuscationTester = type.IsSubclassOf(typeof(RenameObfuscationTester));

				bool typeIsDoNotRename = false;

				// shouldn't analyse DoNotRenames
				//
				if(type.IsSubclassOf(typeof(System.Attribute)))
				{
					System.Attribute attribute = null;
					try 
					{
						// Needs a public parameterless constructor; an attribute without one
						// throws MissingMethodException, which is swallowed, so that type is still
						// analysed.
						attribute = (System.Attribute) Activator.CreateInstance(type);
						if((string.Compare(attribute.TypeId.ToString(), "DoNotRenameAttribute", true) == 0))
						{
							typeIsDoNotRename = true;
						}
					} 
					catch (MissingMethodException ) {} 
						
				}
				

				// Compared ignoring case, and the type is skipped only by its name.
				bool typeIsDotfuscatorHelperAttribute = (string.Compare(type.Name, "DotfuscatorAttribute", true) == 0);


				if( !typeIsRenameObfuscationTester
					&& !typeIsSubclassOfRenameObfuscationTester
					&& !typeIsDoNotRename
					&& !typeIsDotfuscatorHelperAttribute)
				{
					this.analyseType(type);
				}
			}

			if(_fail)
			{
				Assert.Fail();
			}


		}

		private void analyseType(Type type)
		{
			bool shouldTobeRenamableType = true;
			foreach(Attribute attribute in type.GetCustomAttributes(false))
			{
				// Exact, case-sensitive match here, unlike the case-insensitive test on attribute
				// types above.
				if(attribute.TypeId.ToString() == "DoNotRenameAttribute")
					{
						shouldTobeRenamableType = false;
						break;
					}
			}

			
			if(shouldTobeRenamableType)
			{
				if(type.Name.Length >= MIN_LENGTH)
				{
					Console.WriteLine("Type " + type.ToString() +" Is Renameable but has a length >= " + MIN_LENGTH);
					_fail = true;
				}
			}

			if(!shouldTobeRenamableType)
			{
				if(type.Name.Length < MIN_LENGTH)
				{
					Console.WriteLine("Type " + type.ToString() + " Is Not Renameable but has a length < " + MIN_LENGTH);
					_fail = true;
				}
			}



			// DeclaredOnly keeps inherited members out, and without Static, static members are not
			// checked.
			BindingFlags bindingFlags
				= BindingFlags.Public
				| BindingFlags.NonPublic
				| BindingFlags.Instance
				| BindingFlags.DeclaredOnly;
			

			if(type.IsEnum)
			{
				if(!shouldTobeRenamableType)
				{
					// Enum value names are judged by the enum type's marker, not by markers on the
					// values.
					foreach(string name in System.Enum.GetNames(type))
					{
						if(name.Length < MIN_LENGTH)
						{
							Console.WriteLine("Type " + type + " IS NOT renameable but " + name + " is < than " + MIN_LENGTH);
							_fail = true;
						}
					}
				}				
				else
				{
					foreach(string name in System.Enum.GetNames(type))
					{
						if(name.Length >= MIN_LENGTH)
						{	
							Console.WriteLine("Type " + type + " IS renameable but " + name + " is >= than " + MIN_LENGTH);
							_fail = true;
						}
					}
				}
			}
			else
			{
				foreach(MemberInfo memberInfo in type.GetMembers(bindingFlags ))
				{
		
					bool shouldTobeRenamable = true;
					// Members carry their own marker, independent of the enclosing type's.
					foreach(Attribute attribute in memberInfo.GetCustomAttributes(false))
					{
						if(attribute.TypeId.ToString() == "DoNotRenameAttribute")
						{
							shouldTobeRenamable = false;
							break;
						}
					}

					bool ignoreMember = false;
					foreach(string memberName in this.MEMBER_NAMES_TO_IGNORE)
					{
						if(memberInfo.Name == memberName)
						{
							ignoreMember = true;
							break;
						}
					}


					if(!ignoreMember)
					{
						if(shouldTobeRenamable)
						{
							if(memberInfo.Name.Length >= MIN_LENGTH)
							{
								Console.WriteLine("Member " + type.Name +"."+ memberInfo.Name +" (Type=" +memberInfo.MemberType +") Is Renameable but has a length >= " + MIN_LENGTH);
								_fail = true;
							}
						}

						if(!shouldTobeRenamable)
						{
							if(memberInfo.Name.Length < MIN_LENGTH)
							{
								Console.WriteLine("Member " + type.Name +"."+ memberInfo.Name +" (Type=" +memberInfo.MemberType +") Is Not Renameable but but has a length < " + MIN_LENGTH);
								_fail = true;
							}
						}

					}



				}
			}

			// Nested types are checked recursively with the same rules and the same shared flag.
			foreach(Type nestedType in type.GetNestedTypes())
			{
				analyseType(nestedType);
			}

		}
	}
}
