/*
 * Validates product license keys against an encrypted product signature. Assigning
 * ProductSignature decrypts it into a version, key kind, product id, passphrase, demo flag and
 * field names. Assigning LicenseKey then uses that passphrase, so the signature must be set first.
 * LicenseKeyIsValid and FieldsAreValid compare the decoded key with the signature, using field
 * values the application sets through SetFieldValue or values carried in the key itself. Both
 * setters raise their change events, and the Disabled flag from the demo check makes every
 * validation fail.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using SysUtils = Borland.Vcl.SysUtils.Unit;
using WinApi = Borland.Vcl.Windows.Unit;

namespace Pelnerix.Licensing.GBaseLic
{
    public partial class TGBaseLic : Component
    {
        /// <summary>
        /// Set when the signature is in demo mode and the demo notice could not be shown; while
        /// true, LicenseKeyIsValid and FieldsAreValid return false.
        /// </summary>
        private bool FDisabled;
        /// <summary>
        /// Name=value pairs supplied by the application for the fixed-hash check; SetFieldValue
        /// only accepts names listed in the signature's Fields.
        /// </summary>
        private TStringList FFields;
        private TProductSignature FProductSignature;
        private TLicenseKey FLicenseKey;
        private TNotifyEvent FOnLicenseKeyChange;
        private TNotifyEvent FOnProductSignatureChange;

        internal void Init()
        {
            // Both constructors call this after the base helper setup, so every list exists before
            // any property setter runs.
            FDisabled = false;
            FFields = new TStringList();
            FProductSignature.Demo = true;
            FProductSignature.KeyKind = TLicenseKeyKind.lkUnknown;
            // Key used by SetProductSignature to decrypt each assigned signature value.
            FProductSignature.Key = "<PRODUCT_SIGNATURE_KEY>";
            FProductSignature.List = new TStringList();
            FProductSignature.Fields = new TStringList();
            FLicenseKey.List = new TStringList();
        }
        
        internal void SetProductSignature([In] string AProductSignature)
        {
            try
            {
                // Every parsed member is reset first, so a signature that fails to parse leaves
                // the kind unknown, the ids and passphrase empty, and no field names.
                FProductSignature.KeyKind = TLicenseKeyKind.lkUnknown;
                FProductSignature.ProductId = "";
                FProductSignature.Version = "";
                FProductSignature.PassPhrase = "";
                FProductSignature.List.Clear();
                FProductSignature.Fields.Clear();
                // On empty input the method returns here, before the change event is raised.
                if (string.IsNullOrEmpty(AProductSignature))
                    return;
                FProductSignature.Value = AProductSignature;
                // Both the key and the signature are Base64-decoded, and the decrypted text is
                // split as comma text into the list parsed below.
                FProductSignature.List.CommaText = Unit.decryptString(Unit.decodeBase64Str(FProductSignature.Key), Unit.decodeBase64Str(FProductSignature.Value));
                // Layout: [0] version, [1] key kind as an integer, [2] product id, [3] passphrase,
                // [4] demo flag, [5..] field names. With fewer than five entries, the exception
                // below is swallowed by the outer catch and the reset state stays.
                if (FProductSignature.List.Count >= 5)
                {
                    FProductSignature.Version = FProductSignature.List[0];
                    try
                    {
                        // A non-numeric kind falls back to unknown instead of aborting the parse.
                        FProductSignature.KeyKind = (TLicenseKeyKind)(sbyte)SysUtils.StrToInt(FProductSignature.List[1]);
                    }
                    catch (Exception)
                    {
                        FProductSignature.KeyKind = TLicenseKeyKind.lkUnknown;
                    }
                    FProductSignature.ProductId = FProductSignature.List[2];
                    FProductSignature.PassPhrase = FProductSignature.List[3];
                    try
                    {
                        // A flag that cannot be parsed counts as demo, which triggers the demo
                        // notice.
                        FProductSignature.Demo = SysUtils.StrToBool(FProductSignature.List[4], false);
                    }
                    catch (Exception)
                    {
                        FProductSignature.Demo = true;
                    }
                    // FDisabled is only updated on this path, so a signature that fails to parse
                    // keeps the previous disabled state.
                    if (FProductSignature.Demo == true)
                        FDisabled = !ShowDemoNotice();
                    else
                        FDisabled = false;
                    // Only these two kinds carry field names after the fixed five entries; other
                    // kinds leave Fields empty.
                    switch (FProductSignature.KeyKind)
                    {
                        case TLicenseKeyKind.lkFixedHash:
                        case TLicenseKeyKind.lkVariableComplete:
                            for (int i = 5; i <= FProductSignature.List.Count - 1; i++)
                            {
                                FProductSignature.Fields.Add(FProductSignature.List[i]);
                            }
                            break;
                    }
                }
                else
                    throw new Exception("Invalid Product Signature");
            }
            catch (Exception)
            {
            }
            // Raised after both successful and swallowed-failure parses, but not for empty input.
            if ((Delegate)FOnProductSignatureChange != (Delegate)null)
                FOnProductSignatureChange(this);
        }
        
        internal String GetProductSignature()
        {
            return FProductSignature.Value;
        }
        
        internal void SetLicenseKey([In] string ALicenseKey)
        {
            // Clears the previous key first, so an empty or undecodable key leaves no stale
            // product or license id behind.
            FLicenseKey.List.Clear();
            FLicenseKey.Value = "";
            FLicenseKey.ProductId = "";
            FLicenseKey.LicenseId = "";
            if (!string.IsNullOrEmpty(ALicenseKey))
            {
                try
                {
                    // Only ASCII letters and digits are kept, so a key typed as "ABCD-EFGH" is
                    // decoded as "ABCDEFGH".
                    FLicenseKey.Value = CleanLicenseKey(ALicenseKey);
                    try
                    {
                        // Decrypts with the signature's passphrase, so a signature must already be
                        // assigned; a decryption failure leaves List empty.
                        FLicenseKey.List.CommaText = Unit.decryptString(Unit.decodeBase64Str(FProductSignature.PassPhrase), Unit.decodeBase32Str(FLicenseKey.Value));
                    }
                    catch (Exception)
                    {
                    }
                    if (FLicenseKey.List.Count > 0)
                    {
                        // The last entry holds the combined product and license id that the two
                        // helpers split apart.
                        String mangled = FLicenseKey.List[FLicenseKey.List.Count - 1];
                        FLicenseKey.ProductId = Unit.getProdIdFromMangled(mangled);
                        FLicenseKey.LicenseId = Unit.getLicIdFromMangled(mangled);
                    }
                    // Raised for any non-empty input, even when decryption failed.
                    if ((Delegate)FOnLicenseKeyChange != (Delegate)null)
                        FOnLicenseKeyChange(this);
                }
                catch (Exception)
                {
                }
            }
        }
        
        internal String GetLicenseKey()
        {
            return FLicenseKey.Value;
        }
        
        public TGBaseLic(Component AOwner)
        {
            // Owned construction; Init runs afterwards in both constructors.
            TComponentHelper.Create(this, AOwner);
            Init();
        }
        
        public TGBaseLic()
        {
            TPersistentHelper.Create(this);
            Init();
        }
        
        public bool LicenseKeyIsValid()
        {
            Boolean result = default(Boolean);
            String m;
            // The demo-disabled state overrides everything else.
            if (FDisabled != false)
                return false;
            m = FLicenseKey.Value;
            // Three conditions must all hold: the cleaned key length is a multiple of 8 (16
            // passes, 15 fails), the key's product id matches the signature's exactly using a
            // case-sensitive compare, and FieldsAreValid succeeds.
            if ((m == null ? 0 : m.Length) % 8 == 0 && SysUtils.AnsiCompareStr(FProductSignature.ProductId, FLicenseKey.ProductId) == 0 && FieldsAreValid() != false)
                result = true;
            else
                result = false;
            return result;
        }
        
        public String GetLicenseFieldValue(string Name)
        {
            String result = default(String);
            Int32 m = default(Int32);
            String n = default(String);
            n = "";
            // Only complete variable keys carry field values; for any other kind the result is an
            // empty string.
            if (FProductSignature.KeyKind == TLicenseKeyKind.lkVariableComplete)
            {
                m = FProductSignature.Fields.IndexOf(Name);
                // The last two key entries are the hash and the mangled id, so with three fields
                // and a five-entry list, indexes 0 to 2 are accepted.
                if (m != -1 && m < FLicenseKey.List.Count - 2)
                    n = FLicenseKey.List[m];
                else
                    throw new Exception("\"" + Name + "\" is not a valid field name.");
            }
            result = n;
            return result;
        }
        
        public Int32 GetLicenseFieldCount()
        {
            return FProductSignature.Fields.Count;
        }
        
        public String GetLicenseFieldName(Int32 Index)
        {
            return FProductSignature.Fields[Index];
        }
        
        /// <summary>
        /// Reads the application-supplied value, but only for names the signature declares; a
        /// declared name that was never set returns an empty value.
        /// </summary>
        public String GetFieldValue(string Name)
        {
            String n = default(String);
            n = "";
            if (FProductSignature.Fields.IndexOf(Name) != -1)
                n = FFields.get_Values(Name);
            else
                throw new Exception("\"" + Name + "\" is not a valid field name.");
            return n;
        }
        
        public Int32 GetFieldCount()
        {
            return FFields.Count;
        }
        
        /// <summary>
        /// Index is into the application-supplied pairs, not the signature's field list.
        /// </summary>
        public String GetFieldName(Int32 Index)
        {
            return FFields.get_Names(Index);
        }
        
        public void SetFieldValue(string Name, string Value)
        {
            if (FProductSignature.Fields.IndexOf(Name) != -1)
                FFields.set_Values(Name, Value);
            else
                throw new Exception("\"" + Name + "\" is not a valid field name.");
        }
        
        /// <summary>
        /// Unlike SetFieldValue, this checks the stored pairs, so a declared name that was never
        /// set also throws.
        /// </summary>
        public void DeleteFieldValue([In] string Name)
        {
            Int32 m = default(Int32);
            m = FFields.IndexOfName(Name);
            if (m != -1)
                FFields.Delete(m);
            else
                throw new Exception("\"" + Name + "\" is not a valid field name.");
        }
        
        public void ClearFields()
        {
            FFields.Clear();
        }
        
        public bool FieldsAreValid()
        {
            Boolean result = default(Boolean);
            Int32 m, n;
            TStringList o = default(TStringList);
            result = false;
            // Unknown or other key kinds fall through the switch and stay false.
            if (FDisabled == false)
            {
                switch (FProductSignature.KeyKind)
                {
                    // Keys of this kind carry no field data, so there is nothing to check.
                    case TLicenseKeyKind.lkFixedNone:
                        result = true;
                        break;
                    case TLicenseKeyKind.lkFixedHash:
                        if (FLicenseKey.List.Count > 0)
                        {
                            String p = default(String);
                            p = FLicenseKey.List[0];
                            // The key's first entry must be a 6-character hash, the length
                            // CalcFieldsHash produces.
                            if (p != null && p.Length == 6)
                            {
                                o = null;
                                try
                                {
                                    o = new TStringList();
                                    Int32 lastIndex = FProductSignature.Fields.Count - 1;
                                    // Values are gathered in the signature's field order, not the
                                    // order they were set, so the hash is independent of
                                    // SetFieldValue call order.
                                    for (m = 0; m <= lastIndex; m++)
                                    {
                                        n = FFields.IndexOfName(FProductSignature.Fields[m]);
                                        if (n != -1)
                                            o.Add(FFields.get_ValueFromIndex(n));
                                        else
                                            throw new Exception("Required field value \"" + FProductSignature.Fields[m] + "\" was not set before license validation.");
                                    }
                                    String q = CalcFieldsHash(o.CommaText);
                                    result = SysUtils.AnsiCompareStr(q, FLicenseKey.List[0]) == 0;
                                }
                                finally
                                {
                                    if (o != null)
                                        o.Free();
                                }
                            }
                        }
                        break;
                    case TLicenseKeyKind.lkVariableComplete:
                        // The key must hold exactly one value per declared field plus the hash and
                        // the mangled id, e.g. 3 fields need 5 entries.
                        if (FProductSignature.Fields.Count == FLicenseKey.List.Count - 2)
                        {
                            o = new TStringList();
                            Int32 lastIndex = FProductSignature.Fields.Count - 1;
                            for (m = 0; m <= lastIndex; m++)
                            {
                                o.Add(FLicenseKey.List[m]);
                            }
                            String r = CalcFieldsHash(o.CommaText);
                            // The hash of the values carried in the key is compared with the
                            // second-to-last entry.
                            result = SysUtils.AnsiCompareStr(r, FLicenseKey.List[FLicenseKey.List.Count - 2]) == 0;
                            o.Free();
                        }
                        break;
                }
            }
            return result;
        }
        
        public TLicenseKeyKind GetLicenseKeyKind()
        {
            return FProductSignature.KeyKind;
        }
        
        /// <summary>
        /// Returns Base64 text encrypted with the signature's passphrase, or an empty string when
        /// no passphrase is loaded or encryption fails.
        /// </summary>
        public String Encrypt(string AValue)
        {
            String result = default(String);
            if (string.IsNullOrEmpty(FProductSignature.PassPhrase))
            {
                result = "";
                return result;
            }
            try
            {
                result = Unit.encodeBase64Str(Unit.encryptString(Unit.decodeBase64Str(FProductSignature.PassPhrase), AValue));
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }
        
        public String Decrypt(string AValue)
        {
            String result = default(String);
            if (string.IsNullOrEmpty(FProductSignature.PassPhrase))
            {
                result = "";
                return result;
            }
            try
            {
                // Input is expected to be Base64, as Encrypt produces; bad input yields an empty
                // string, not an exception.
                AValue = Unit.decodeBase64Str(AValue);
                result = Unit.decryptString(Unit.decodeBase64Str(FProductSignature.PassPhrase), AValue);
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }
        
        /// <summary>
        /// Assigning this property parses the signature and may show the demo notice.
        /// </summary>
        [CategoryAttribute("Licensing")]
        [DescriptionAttribute("The Product Signature, which is used to validate License Keys.")]
        [BrowsableAttribute(true)]
        public String ProductSignature
        {
            get
            {
                return GetProductSignature();
            }
            set
            {
                SetProductSignature(value);
            }
        }
        
        /// <summary>
        /// Assign after ProductSignature, because decoding uses the passphrase taken from the
        /// signature.
        /// </summary>
        [CategoryAttribute("Licensing")]
        [DescriptionAttribute("The License Key that needs to be validated.")]
        [BrowsableAttribute(true)]
        public String LicenseKey
        {
            get
            {
                return GetLicenseKey();
            }
            set
            {
                SetLicenseKey(value);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnLicenseKeyChange()
        {
            return FOnLicenseKeyChange;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnLicenseKeyChange(TNotifyEvent Value)
        {
            FOnLicenseKeyChange = Value;
        }
        
        /// <summary>
        /// Holds one handler: add replaces any existing handler, and remove clears it only when the
        /// same delegate is passed.
        /// </summary>
        public event TNotifyEvent OnLicenseKeyChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnLicenseKeyChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_OnLicenseKeyChange() == (object)value)
                    set_OnLicenseKeyChange(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnProductSignatureChange()
        {
            return FOnProductSignatureChange;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnProductSignatureChange(TNotifyEvent Value)
        {
            FOnProductSignatureChange = Value;
        }
        
        /// <summary>
        /// Same single-handler behaviour as OnLicenseKeyChange.
        /// </summary>
        public event TNotifyEvent OnProductSignatureChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnProductSignatureChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_OnProductSignatureChange() == (object)value)
                    set_OnProductSignatureChange(null);
            }
        }
        
        private static String CleanLicenseKey(String LicenseKey)
        {
            String result = default(String);
            Int32 m;
            String o = default(String);
            o = "";
            Int32 length = LicenseKey == null ? 0 : LicenseKey.Length;
            for (m = 1; m <= length; m++)
            {
                Char p = default(Char);
                p = LicenseKey[m - 1];
                // Accepts only the ASCII ranges '0'-'9', 'A'-'Z' and 'a'-'z'.
                if (p >= (Char)0x30 && (p < (Char)0x3A || p >= (Char)0x41 && (p < (Char)0x5B || p >= (Char)0x61 && p < (Char)0x7B)))
                    o += LicenseKey[m - 1];
            }
            result = o;
            return result;
        }
        
        /// <summary>
        /// Returns true only when the library loads, exports the form entry point and the nag
        /// screen has been invoked; otherwise a warning box is shown and false disables the
        /// component.
        /// </summary>
        private static bool ShowDemoNotice()
        {
            Boolean result = default(Boolean);
            Int32 m = default(Int32);
            m = 0;
            try
            {
                result = false;
                m = WinApi.LoadLibrary("GLicLicense");
                if (m != 0 && WinApi.GetProcAddress(m, "ShowLicenseForm") != IntPtr.Zero)
                {
                    Unit.InvokeNagScreen();
                    result = true;
                }
                else
                    WinApi.MessageBox(0u, "No valid license could be found. To use Pelnerix License Components in demonstration mode, please make sure that the \"GLicLicense.dll\" is available.", "Pelnerix License Components - No Valid License Found", 48u);
            }
            finally
            {
                // Frees the library in every case, including after an exception.
                WinApi.FreeLibrary(m);
            }
            return result;
        }
        
        private static String CalcFieldsHash(String Values)
        {
            String result = default(String);
            result = "";
            try
            {
                // The CRC32 of the comma-joined values is Base64-encoded and cut to 6 characters;
                // any failure returns an empty string, which never matches a stored 6-character
                // hash.
                Values = Unit.encodeBase64Str(Unit.CalcCrc32Str(Values, 0));
                result = Values.Length > 6 ? Values.Substring(0, 6) : Values;
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
