/*
 * Declares the licensing data types: a product-signature struct and a license-key struct that hold
 * string lists and text fields, an enum of key kinds, and the EG_cipher exception. EG_cipher's
 * static and instance helpers pass their arguments unchanged to Borland's ExceptionHelper and
 * TObjectHelper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Types;

namespace Pelnerix.Licensing.GBaseLic
{
    /// <summary>
    /// LayoutKind.Auto lets the runtime order the fields as it chooses, so this struct cannot be
    /// passed to unmanaged code as a fixed layout.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    public struct TProductSignature
    {
        /// <summary>
        /// TStringList is a class, so copying the struct copies only the references, and both
        /// copies then share the same List and Fields instances.
        /// </summary>
        public Borland.Vcl.Classes.TStringList List;
        public Borland.Vcl.Classes.TStringList Fields;
        public string Value;
        public string Key;
        public string ProductId;
        public string PassPhrase;
        public string Version;
        /// <summary>
        /// In a default-constructed struct, Demo is false and KeyKind is lkUnknown.
        /// </summary>
        public bool Demo;
        public TLicenseKeyKind KeyKind;
    }


    [StructLayout(LayoutKind.Auto)]
    public struct TLicenseKey
    {
        public Borland.Vcl.Classes.TStringList List;
        public string Value;
        public string ProductId;
        public string LicenseId;
    }

    /// <summary>
    /// The underlying type is sbyte and the values run 0 to 3; lkUnknown is 0, so an unset field of
    /// this type reads as lkUnknown.
    /// </summary>
    public enum TLicenseKeyKind : sbyte
    {
        lkUnknown,
        lkFixedNone,
        lkFixedHash,
        lkVariableComplete
    }

    // { EG_cipher }
    internal partial class EG_cipher : Exception
    {
        /// <summary>
        /// Self names the exception class to build; the message and arguments pass unchanged to
        /// ExceptionHelper.CreateFmt.
        /// </summary>
        public new static Exception CreateFmt(__na21253d601aa31a4612b438b Self, [In] string Msg, [In] params object[] Args) => global::Borland.Vcl.SysUtils.ExceptionHelper.CreateFmt(Self, Msg, Args);
        public new static Exception CreateHelp(__na21253d601aa31a4612b438b Self, [In] string Msg, int AHelpContext) => global::Borland.Vcl.SysUtils.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        public new static Exception CreateFmtHelp(__na21253d601aa31a4612b438b Self, [In] string Msg, [In] object[] Args, int AHelpContext) => global::Borland.Vcl.SysUtils.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        /// <summary>
        /// This method hides the inherited Exception.HResult property, so a call made through an
        /// EG_cipher reference gets the helper's value, while a call through a plain Exception
        /// reference still gets the property.
        /// </summary>
        public new int HResult() => global::Borland.Vcl.SysUtils.ExceptionHelper.HResult(this);
        public new void Free() => global::Borland.Delphi.System.TObjectHelper.Free(this);
        [return: TAliasType(typeof(TClass))]
        public new __na21253d601aa31a4612b438b ClassType() => global::Borland.Delphi.System.TObjectHelper.ClassType(this);
        public new static string ClassName(__na21253d601aa31a4612b438b Self) => global::Borland.Delphi.System.TObjectHelper.ClassName(Self);
        public new static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In] string Name) => global::Borland.Delphi.System.TObjectHelper.ClassNameIs(Self, Name);
        [return: TAliasType(typeof(TClass))]
        public new static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self) => global::Borland.Delphi.System.TObjectHelper.ClassParent(Self);
        public new static Type ClassInfo(__na21253d601aa31a4612b438b Self) => global::Borland.Delphi.System.TObjectHelper.ClassInfo(Self);
        public new static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass) => global::Borland.Delphi.System.TObjectHelper.InheritsFrom(Self, AClass);
        public new static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In] string AName) => global::Borland.Delphi.System.TObjectHelper.MethodAddress(Self, AName);
        public new static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) => global::Borland.Delphi.System.TObjectHelper.MethodName(Self, ACode);
        public new object FieldAddress([In] string AName) => global::Borland.Delphi.System.TObjectHelper.FieldAddress(this, AName);
        public new void Dispatch(ref object Message) => global::Borland.Delphi.System.TObjectHelper.Dispatch(this, ref Message);
        /// <summary>
        /// These three constructors match the standard Exception constructors, so the class can be
        /// thrown and wrapped like any other exception.
        /// </summary>
        public EG_cipher() { }
        public EG_cipher(string message)
            : base(message) { }
        public EG_cipher(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
