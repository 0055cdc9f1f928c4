using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
namespace Pelnerix.Licensing.GBaseLic
{
	internal partial class EG_cipher : Exception
	{
		#region Events and Fields
		internal static MetaClass ClassRef;

		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		protected internal new class MetaClass : __na21253d601aa31a4612b438b
		{
			#region Initialization
			/// <summary>
			/// The static constructor assigns ClassRef and forces EG_cipher's static constructor, so
			/// the class is ready before it is thrown.
			/// </summary>
			static MetaClass()
			{
				ClassRef = new EG_cipher.MetaClass();
				
				RuntimeHelpers.RunClassConstructor(typeof(EG_cipher).TypeHandle);
			}
			
			public MetaClass() : base()
			{
				FInstanceTypeHandle = typeof(EG_cipher).TypeHandle;
			}

			#endregion
			
			// constructor Create;
			public virtual object __n44d8890f883820620ec58307()
			{
				// These three factories match the standard exception constructors: no argument,
				// message only, and message with inner exception.
				return new EG_cipher();
			}
			// constructor Create(const message: string)
			public virtual object __n44d8890f883820620ec58307(string message)
			{
				return new EG_cipher(message);
			}
			// constructor Create(const message: string; innerException: Exception);
			public virtual object __n44d8890f883820620ec58307(string message, Exception innerException)
			{
				return new EG_cipher(message, innerException);
			}
		}
		#endregion
	}
}
