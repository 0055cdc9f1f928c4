// Stand-in for the VCL's Classes unit (Borland.Vcl.Classes): the types and component plumbing that
// the licensing component names or forwards to. A component here keeps its name, tag, owner and
// owned components, and otherwise acts as one with no parent, no designer and no streaming.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;

namespace Borland.Vcl.Classes
{
	public static class Unit
	{
	}

	public delegate void TNotifyEvent(object Sender);

	public delegate void TGetChildProc(Component Child);

	public enum TOperation
	{
		opInsert,
		opRemove
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TComponentNameAttribute : Attribute
	{
	}

	public abstract class TStream
	{
		public abstract long Position { get; set; }

		// Reads up to Count bytes into Buffer; returns the number read, 0 at the end.
		public abstract int Read(ref byte Buffer, int Count);

		public abstract int Write(byte Buffer, int Count);
	}

	public class TFiler
	{
	}

	public class TReader : TFiler
	{
	}

	public class TWriter : TFiler
	{
	}

	public class TComponentSite
	{
	}

	public class TBasicAction : Component
	{
	}

	public interface IDesignerNotify
	{
	}

	public interface __nf5c2e5201f92e8f1eee2e061
	{
		void SetName(string NewName);
		void GetChildren(TGetChildProc Proc, Component Root);
		Component GetChildOwner();
		Component GetChildParent();
		void Loaded();
		void Notification(Component AComponent, TOperation Operation);
		void PaletteCreated();
		void ReadState(TReader Reader);
		void SetChildOrder(Component Child, int Order);
		void Updating();
		void Updated();
		void ValidateRename(Component AComponent, string CurName, string NewName);
		void ValidateContainer(Component AComponent);
		void ValidateInsert(Component AComponent);
		void WriteState(TWriter Writer);
	}

	public interface __n25f2fd84ce619450d147d096
	{
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
		void AssignTo(MarshalByRefObject Dest);
	}

	public static class TPersistentHelper
	{
		// A persistent object has no owner to record.
		public static void Create(MarshalByRefObject Self)
		{
		}

		public static void Assign(MarshalByRefObject Self, MarshalByRefObject Source)
		{
			__n25f2fd84ce619450d147d096 persistent = Source as __n25f2fd84ce619450d147d096;
			if (persistent == null)
				AssignTo(Source, Self);
			else
				persistent.AssignTo(Self);
		}

		public static void AssignTo(MarshalByRefObject Self, MarshalByRefObject Dest)
		{
			// This stub throws InvalidCastException, unlike the VCL, which raises EConvertError
			// when an assignment is not supported.
			throw new InvalidCastException("Cannot assign " + (Self == null ? "nil" : Self.GetType().Name) + " to " + (Dest == null ? "nil" : Dest.GetType().Name));
		}

		public static IDesignerNotify GetRootDesigner(MarshalByRefObject Self)
		{
			return null;
		}
	}

	public static class TComponentHelper
	{
		private class State
		{
			public string Name = "";
			public object Tag;
			public Component Owner;
			public readonly List<Component> Components = new List<Component>();
		}

		private static readonly ConditionalWeakTable<Component, State> States = new ConditionalWeakTable<Component, State>();

		private static State Of(Component Self)
		{
			return States.GetOrCreateValue(Self);
		}

		public static void Create(Component Self, Component AOwner)
		{
			if (AOwner != null)
				InsertComponent(AOwner, Self);
		}

		/// <summary>
		/// This stub runs no checks and sends no notification, unlike the VCL's InsertComponent,
		/// which validates the name through ValidateRename and raises on a name already used under
		/// this owner. Here a duplicate name is simply listed twice.
		/// </summary>
		public static void InsertComponent(Component Self, Component AComponent)
		{
			Of(AComponent).Owner = Self;
			Of(Self).Components.Add(AComponent);
		}

		public static void RemoveComponent(Component Self, Component AComponent)
		{
			Of(AComponent).Owner = null;
			Of(Self).Components.Remove(AComponent);
		}

		public static void DestroyComponents(Component Self)
		{
			foreach (Component component in Of(Self).Components.ToArray())
			{
				RemoveComponent(Self, component);
				component.Dispose();
			}
		}

		public static Component FindComponent(Component Self, string AName)
		{
			return Of(Self).Components.Find(component => string.Equals(GetName(component), AName, StringComparison.OrdinalIgnoreCase));
		}

		public static MarshalByRefObject GetOwner(Component Self) => Of(Self).Owner;
		public static string GetName(Component Self) => Of(Self).Name;
		/// <summary>
		/// This stub stores any string and turns null into an empty string. The VCL's SetName
		/// raises for a name that is not a valid identifier or that another component under the
		/// same owner already uses.
		/// </summary>
		public static void SetName(Component Self, string NewName) => Of(Self).Name = NewName ?? "";
		public static void ChangeName(Component Self, string NewName) => SetName(Self, NewName);
		public static void ChangeComponentName(Component Instance, string NewName) => SetName(Instance, NewName);
		public static bool stored_Name(Component Self) => GetName(Self) != "";
		public static string GetNamePath(Component Self) => GetName(Self);
		public static object GetTag(Component Self) => Of(Self).Tag;
		public static void SetTag(Component Self, object Value) => Of(Self).Tag = Value;

		// No parent, no site, no designer and no actions.
		public static Component GetChildOwner(Component Self) => null;
		public static Component GetChildParent(Component Self) => Self;
		public static Component GetParentComponent(Component Self) => null;
		public static bool HasParent(Component Self) => false;
		public static TComponentSite GetSiteObject(Component Self) => null;
		public static bool ExecuteAction(Component Self, TBasicAction Action) => false;
		public static bool UpdateAction(Component Self, TBasicAction Action) => false;
		public static bool IsImplementorOf(Component Self, object I) => I == (object)Self;
		public static bool ReferenceInterface(Component Self, object I, TOperation Operation) => I != null;

		// Streaming, designing, notifications and registration: nothing to do.
		public static void DefineProperties(Component Self, TFiler Filer) { }
		public static void ReadState(Component Self, TReader Reader) { }
		public static void WriteState(Component Self, TWriter Writer) { }
		public static void Loaded(Component Self) { }
		public static void GetChildren(Component Self, TGetChildProc Proc, Component Root) { }
		public static void SetChildOrder(Component Self, Component Child, int Order) { }
		public static void HandleDisposed(Component Self, object Sender, EventArgs Args) { }
		public static void Notification(Component Self, Component AComponent, TOperation Operation) { }
		public static void FreeNotification(Component Self, Component AComponent) { }
		public static void RemoveFreeNotification(Component Self, Component AComponent) { }
		public static void PaletteCreated(Component Self) { }
		public static void Updating(Component Self) { }
		public static void Updated(Component Self) { }
		public static void Destroying(Component Self) { }
		public static void ValidateRename(Component Self, Component AComponent, string CurName, string NewName) { }
		public static void ValidateContainer(Component Self, Component AComponent) { }
		public static void ValidateInsert(Component Self, Component AComponent) { }
		public static void SetAncestor(Component Self, bool Value) { }
		public static void SetDesigning(Component Self, bool Value, bool SetChildren) { }
		public static void SetInline(Component Self, bool Value) { }
		public static void SetDesignInstance(Component Self, bool Value) { }
		public static void SetSubComponent(Component Self, bool IsSubComponent) { }
		public static void SetParentComponent(Component Self, Component Value) { }
		public static void SetComponentParent(Component Instance, Component Parent) { }
		public static void UpdateRegistry(__na21253d601aa31a4612b438b Self, bool Register, string ClassID, string ProgID) { }
	}
}
