/*
 * Provides a cipher component whose Init checks a key length and marks the component initialized,
 * whose Burn clears that mark, and whose virtual Encrypt and Decrypt byte-array hooks are fed by
 * the stream and string helpers. The stream helpers split the requested byte count into 8192-byte
 * chunks plus one shorter remainder chunk, pass each chunk to the hook, and write back as many
 * output bytes as were actually read. The string helpers turn each character into one byte, run
 * the hook, and rebuild a string from the output bytes. Most other members forward component,
 * persistence and object-model calls to TComponentHelper, TPersistentHelper or TObjectHelper, and
 * the explicit interface members route to the virtual ones so overrides take effect.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Classes;
namespace Pelnerix.Licensing.GBaseLic
{
	internal partial class TG_cipher : Component, IDisposable, __nf5c2e5201f92e8f1eee2e061, __n25f2fd84ce619450d147d096
	{
		#region Events and Fields
		/// <summary>
		/// Assigned by the MetaClass static constructor, so it is set once that constructor has
		/// run.
		/// </summary>
		internal static MetaClass ClassRef;
		/// <summary>
		/// Set only by Init after the key length passes its check, and cleared by Burn; read
		/// through Initialized and by Dispose.
		/// </summary>
		private bool fInitialized;
		/// <summary>
		/// Guards Dispose so that a second call does nothing instead of calling Burn and
		/// base.Dispose again.
		/// </summary>
		private bool Disposed_;

		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		protected internal new class MetaClass : __na21253d601aa31a4612b438b
		{
			#region Initialization
			/// <summary>
			/// The static constructor assigns ClassRef and then forces TG_cipher's own static
			/// constructor to run, so the class is fully set up before use.
			/// </summary>
			static MetaClass()
			{
				ClassRef = new TG_cipher.MetaClass();
				
				RuntimeHelpers.RunClassConstructor(typeof(TG_cipher).TypeHandle);
			}
			
			public MetaClass() : base()
			{
				// Records the runtime type this metaclass describes, so the inherited metaclass
				// machinery works with TG_cipher rather than its base type.
				FInstanceTypeHandle = typeof(TG_cipher).TypeHandle;
			}

			#endregion
			
			// constructor Create(AOwner: TComponent);
			public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				// Factory form of the owner constructor, so code holding only the metaclass can
				// create a component that is registered with AOwner.
				return new TG_cipher(AOwner);
			}
			// procedure UpdateRegistry(Register: Boolean; const ClassID, ProgID: string);
			protected internal new virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				// Registry update is done by the shared component helper, with this metaclass as
				// the subject.
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
		#endregion
		#region Initialization
		static TG_cipher()
		{
			
			// Runs the Unit type's static initialization before any TG_cipher member is used.
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		#endregion
		
		[BrowsableAttribute(false)]
		public bool Initialized
		{
			get { return fInitialized; }
		}
		
		public virtual void Init([In] string Key)
		{
			// Calling Init a second time first clears the earlier state through Burn, so a failed
			// re-initialization leaves the component uninitialized.
			if (fInitialized)
				Burn();
			// The key length in characters is shifted left by 3, which multiplies it by 8 to give
			// a bit count; a null key counts as 0 bits.
			int Size = ((Key != null) ? Key.Length : 0) << 3;
			// The accepted range is 1 to 256 characters: a 16-character key gives 128 bits and
			// passes, while a 300-character key gives 2400 bits, which exceeds 2048 and throws
			// EG_cipher.
			if ((Size <= 0) || ((Size & 3) != 0) || (Size > 2048))
				throw new EG_cipher("Invalid key size");
			// Only the initialized mark is stored here; the key text itself is not kept by this
			// method.
			fInitialized = true;
		}
		
		public virtual void Burn()
		{
			fInitialized = false;
		}
		
		public virtual void Reset()
		{
		}
		/// <summary>
		/// Virtual transform hook that receives one input chunk and an output array of the same
		/// length. The stream helpers and EncryptString pass their buffers in here.
		/// </summary>
		public virtual void Encrypt
		(
			[In] byte[] Indata,
			ref byte[] Outdata
		)
		{
		}

		/// <summary>
		/// Inverse hook to Encrypt, called by DecryptStream and DecryptString with an output array
		/// of the same length as the input.
		/// </summary>
		public virtual void Decrypt
		(
			[In] byte[] InData,
			ref byte[] OutData
		)
		{
		}

		/// <summary>
		/// Processes Size bytes from InStream into OutStream and returns the number of bytes
		/// actually read, which can be less than Size when the input runs short.
		/// </summary>
		public uint EncryptStream
		(
			TStream InStream,
			TStream OutStream,
			uint Size
		)
		{
			byte[] Plaintext = null;
			byte[] Cyphertext = null;
			byte B = 0;
			uint BlockSize = 0;
			uint i = 0, j = 0, k = 0;
			uint ReadBytes = 0, TotalBytes = 0, Result = 0;
			BlockSize = 8192;
			Result = 0;
			// Both streams are rewound, so encryption always starts at the beginning of each
			// stream, whatever position a caller left them at.
			InStream.Position = 0;
			OutStream.Position = 0;
			Array.Resize(ref Plaintext, (int)BlockSize);
			Array.Resize(ref Cyphertext, (int)BlockSize);
			TotalBytes = 0;
			
			// enter blocks
			i = Size / BlockSize;
			// The loop runs once for each full 8192-byte block: a Size of 20000 gives 2 full
			// blocks, and the remaining 3616 bytes are handled after the loop.
			for (k = 1; k <= i; k++)
			{
				for (j = 0; j < (uint)Plaintext.Length; j++)
				{
					// Each Read asks for one byte, so ReadBytes is 0 or 1. TotalBytes counts only
					// the bytes actually delivered.
					ReadBytes = (uint)InStream.Read(ref B, 1);
					Plaintext[j] = B;
					TotalBytes += ReadBytes;
				}
				
				// The running total returned to the caller adds the real byte count of this block,
				// not the nominal 8192.
				Result += TotalBytes;
				
				Encrypt(Plaintext, ref Cyphertext);
				
				// Only TotalBytes output bytes are written, so a block that read fewer bytes also
				// writes fewer bytes.
				for (j = 0; j < TotalBytes; j++)
				{
					B = Cyphertext[j];
					OutStream.Write(B, 1);
				}
				
				// Reset so the next block counts its own reads from zero.
				TotalBytes = 0;
			}

			// end blocks
			if ((Size % BlockSize) != 0)
			{
				// The final block is resized to the remainder, so Encrypt sees exactly the
				// leftover length rather than a padded 8192.
				Array.Resize(ref Plaintext, (int)(Size % BlockSize));
				// The output buffer is shrunk to the same remainder length, because Encrypt is
				// handed arrays of matching size.
				Array.Resize(ref Cyphertext, (int)(Size % BlockSize));
				
				for (j = 0; j < (uint)Plaintext.Length; j++)
				{
					ReadBytes = (uint)InStream.Read(ref B, 1);
					Plaintext[j] = B;
					TotalBytes += ReadBytes;
				}
				
				Result += TotalBytes;
				
				Encrypt(Plaintext, ref Cyphertext);
				
				for (j = 0; j < TotalBytes; j++)
				{
					B = Cyphertext[j];
					OutStream.Write(B, 1);
				}
				
			}
			
			// For Size 0 neither loop runs and 0 is returned without anything being written.
			return Result;
		}

		/// <summary>
		/// Mirrors EncryptStream with the Decrypt hook. Unlike EncryptStream, it does not reset
		/// stream positions, so reading and writing continue from wherever the streams currently
		/// stand.
		/// </summary>
		public uint DecryptStream
		(
			TStream InStream,
			TStream OutStream,
			uint Size
		)
		{
			byte[] Plaintext = null;
			byte[] Cyphertext = null;
			byte B = 0;
			uint BlockSize = 0;
			uint i = 0, j = 0, k = 0;
			uint ReadBytes = 0, TotalBytes = 0, Result = 0;
			BlockSize = 8192;
			Result = 0;
			Array.Resize(ref Plaintext, (int)BlockSize);
			Array.Resize(ref Cyphertext, (int)BlockSize);
			TotalBytes = 0;
			
			// enter blocks
			i = Size / BlockSize;
			// Same block count as in EncryptStream: Size / 8192 full blocks, then an optional
			// remainder block.
			for (k = 1; k <= i; k++)
			{
				for (j = 0; j < (uint)Plaintext.Length; j++)
				{
					ReadBytes = (uint)InStream.Read(ref B, 1);
					Plaintext[j] = B;
					TotalBytes += ReadBytes;
				}
				
				// Adds the count of bytes actually read, so the returned value reflects short
				// input.
				Result += TotalBytes;
				
				Decrypt(Plaintext, ref Cyphertext);
				
				for (j = 0; j < TotalBytes; j++)
				{
					B = Cyphertext[j];
					OutStream.Write(B, 1);
				}
				
				TotalBytes = 0;
			}

			// end blocks
			if ((Size % BlockSize) != 0)
			{
				// Both buffers take the remainder length; a Size of 10000 gives one full block and
				// a final chunk of 1808 bytes.
				Array.Resize(ref Plaintext, (int)(Size % BlockSize));
				Array.Resize(ref Cyphertext, (int)(Size % BlockSize));
				
				for (j = 0; j < (uint)Plaintext.Length; j++)
				{
					ReadBytes = (uint)InStream.Read(ref B, 1);
					Plaintext[j] = B;
					TotalBytes += ReadBytes;
				}
				
				Result += TotalBytes;
				
				Decrypt(Plaintext, ref Cyphertext);
				
				for (j = 0; j < TotalBytes; j++)
				{
					B = Cyphertext[j];
					OutStream.Write(B, 1);
				}
				
			}
			
			return Result;
		}
		
		/// <summary>
		/// Converts each character to one byte, runs Encrypt over the whole array at once, and
		/// rebuilds a string of the same length from the output bytes. A null or empty Str gives
		/// zero-length arrays and returns an empty string.
		/// </summary>
		public virtual string EncryptString([In] string Str)
		{
			int i = 0, k = 0;
			string Res = null;
			byte[] B = null;
			byte[] C = null;
			Array.Resize(ref B, ((Str != null) ? Str.Length : 0));
			Array.Resize(ref C, ((Str != null) ? Str.Length : 0));
			
			Res = "";
			k = ((B != null) ? B.Length : 0) - 1;
			for (i = 0; i <= k; i++)
			{
				// The byte cast keeps only the low 8 bits of each character: 'A' (65) stays 65,
				// but a character with code 0x0141 becomes 0x41.
				B[i] = (byte)Str[i];
			}
			
			Encrypt(B, ref C);
			k = ((C != null) ? C.Length : 0) - 1;
			for (i = 0; i <= k; i++)
			{
				// Each output byte is widened to a Char and passed to the runtime unit helper, and
				// the result is appended to Res in order.
				Res += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b((Char)(C[i]));
			}
			
			return Res;
		}
		
		/// <summary>
		/// Mirror of EncryptString that uses the Decrypt hook and the same one-byte-per-character
		/// mapping, with the same truncation of characters above 255.
		/// </summary>
		public virtual string DecryptString([In] string Str)
		{
			int i = 0, k = 0;
			string Res = null;
			byte[] B = null;
			byte[] C = null;
			Array.Resize(ref B, ((Str != null) ? Str.Length : 0));
			Array.Resize(ref C, ((Str != null) ? Str.Length : 0));
			
			Res = "";
			k = ((B != null) ? B.Length : 0) - 1;
			for (i = 0; i <= k; i++)
			{
				B[i] = (byte)Str[i];
			}
			
			Decrypt(B, ref C);
			k = ((C != null) ? C.Length : 0) - 1;
			for (i = 0; i <= k; i++)
			{
				Res += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b((Char)(C[i]));
			}
			
			return Res;
		}
		
		/// <summary>
		/// Registers the new component with AOwner through the helper before anything else runs.
		/// </summary>
		public TG_cipher(System.ComponentModel.Component AOwner) : base()
		{
			TComponentHelper.Create(this, AOwner);

			// Leaves the new component uninitialized, so Init must be called before use.
			Burn();
		}
		
		#region Dispose
		/// <summary>
		/// The first call clears the initialized state and releases base resources, and later calls
		/// are ignored through Disposed_.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// The component is burned before base disposal, and only if Init had succeeded.
				if (fInitialized)
					Burn();
				base.Dispose();
				// Set after base.Dispose returns, so an exception from the base leaves the flag
				// unset.
				Disposed_ = true;
			}
		}
		#endregion
		
		// property Name: string read GetName write SetName;
		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		[return: TComponentName]
		[SpecialName]
		public string get_Name()
		{
			return GetName();
		}
		
		protected internal virtual void SetName([In] [TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		
		/// <summary>
		/// Interface calls are routed to the virtual SetName, so any override also applies when the
		/// component is used through this interface.
		/// </summary>
		void __nf5c2e5201f92e8f1eee2e061.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		
		[SpecialName]
		public void set_Name([In] [TComponentName] string NewName)
		{
			SetName(NewName);
		}
		
		/// <summary>
		/// Lets the helper decide whether Name is written when the component is saved.
		/// </summary>
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		// property Tag: Variant read GetTag write SetTag
		[return: Borland.Vcl.Variants.Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}
		/// <summary>
		/// Tag is stored by the component helper rather than in a field of this class; the getter
		/// and setter simply forward.
		/// </summary>
		[Borland.Vcl.Variants.Variant]
		[BrowsableAttribute(true)]
		public object Tag
		{
			[return: Borland.Vcl.Variants.Variant]
			get { return GetTag(); }
			[param: Borland.Vcl.Variants.Variant]
			set { SetTag(value); }
		}
		
		protected internal void SetTag([Borland.Vcl.Variants.Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		
		protected internal void ChangeName([In] [TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		
		/// <summary>
		/// Routes the persistence interface to the virtual DefineProperties so an override is the
		/// one that runs.
		/// </summary>
		void __n25f2fd84ce619450d147d096.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}
		
		System.ComponentModel.Component __nf5c2e5201f92e8f1eee2e061.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}
		
		System.ComponentModel.Component __nf5c2e5201f92e8f1eee2e061.GetChildParent()
		{
			return this.GetChildParent();
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}
		
		System.MarshalByRefObject __n25f2fd84ce619450d147d096.GetOwner()
		{
			return this.GetOwner();
		}
		
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}
		
		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.Loaded()
		{
			this.Loaded();
		}
		
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.PaletteCreated()
		{
			this.PaletteCreated();
		}
		
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		
		/// <summary>
		/// SetChildren defaults to true, so by default the designing state is passed on to child
		/// components as well.
		/// </summary>
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}
		
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.Updating()
		{
			this.Updating();
		}
		
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.Updated()
		{
			this.Updated();
		}
		
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		
		void __nf5c2e5201f92e8f1eee2e061.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}
		
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}
		
		public System.ComponentModel.Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}
		
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}
		
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}
		
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}
		
		public bool IsImplementorOf([In] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		
		public bool ReferenceInterface([In] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		
		// procedure ChangeComponentName(var Instance: TComponent, const NewName: string);
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void __n25f2fd84ce619450d147d096.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// Object lifetime release is handed to the shared object helper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(TClass))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		// class function ClassName(Self: TClass): string;
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		// class function ClassNameIs(Self: TClass; const Name: string): Boolean;
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		// class function ClassParent(Self: TClass): TClass;
		[return: TAliasType(typeof(TClass))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		// class function ClassInfo(Self: TClass): Pointer;
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		// class function InheritsFrom(Self: TClass; AClass: TClass): Boolean;
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		// class function MethodAddress(Self: TClass; const Name: string): Pointer;
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		// class function MethodName(Self: TClass; Address: Pointer): string;
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		// procedure Dispatch(var Message);
		public void Dispatch(ref object Message)
		{
			// Message is passed by reference, so the helper may replace the object the caller
			// holds.
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
