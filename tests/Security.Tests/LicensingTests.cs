/*
 * Drives the licensing component through its public members. Signatures are built by
 * base64-decoding a key, encrypting comma text with it and base64-encoding the result, then set as
 * a caller would set them. Around each signature, standard error is redirected so the demo notice
 * can be read. The tests cover field names and kinds from valid and malformed signatures,
 * passphrase encryption, field values, licence key cleaning, the RC4 cipher and base64 round
 * trips.
 */
using System;
using System.IO;
using TNotifyEvent = Borland.Vcl.Classes.TNotifyEvent;
using NUnit.Framework;
using Pelnerix.Licensing.GBaseLic;

namespace Security.Tests
{
	[TestFixture]
	public class LicensingTests
	{
		// Version, key kind 3 (lkVariableComplete), product id, passphrase ("secret" in base64),
		// demo flag on, then the two field names.
		private const string DEMO = "1.0,3,AB12,c2VjcmV0,True,Name,\"Company Name\"";

		// A product signature made as SetProductSignature reads one.
		private static string Signature(string commaText)
		{
			return Unit.encodeBase64Str(Unit.encryptString(Unit.decodeBase64Str("<PRODUCT_SIGNATURE_KEY>"), commaText));
		}

		// A component given the signature, as a caller sets it; the demo notice goes to notice.
		private static TGBaseLic Licensed(string signature, StringWriter notice, TNotifyEvent changed = null)
		{
			// The demo notice is written to standard error, so the stream is swapped for the
			// test's writer. The finally block puts the original back even if setting the
			// signature throws.
			TextWriter error = Console.Error;
			Console.SetError(notice);
			try
			{
				TGBaseLic lic = new TGBaseLic();
				// The handler is attached before the signature is set, so that the change event
				// raised by the setter reaches it.
				if (changed != null)
					lic.OnProductSignatureChange += changed;
				lic.ProductSignature = signature;
				return lic;
			}
			finally
			{
				Console.SetError(error);
			}
		}

		[Test]
		public void DemoSignatureGivesItsFieldsAndRefusesEveryKey()
		{
			StringWriter notice = new StringWriter();
			object changed = null;
			TGBaseLic lic = Licensed(Signature(DEMO), notice, sender => changed = sender);

			Assert.AreSame(lic, changed);
			Assert.AreEqual(TLicenseKeyKind.lkVariableComplete, lic.GetLicenseKeyKind());
			Assert.AreEqual(2, lic.GetLicenseFieldCount());
			Assert.AreEqual("Name", lic.GetLicenseFieldName(0));
			Assert.AreEqual("Company Name", lic.GetLicenseFieldName(1));
			StringAssert.Contains("GLicLicense.dll", notice.ToString());
			// The demo signature refuses every key, so even with no key set the key and the fields
			// both report invalid.
			Assert.IsFalse(lic.LicenseKeyIsValid());
			Assert.IsFalse(lic.FieldsAreValid());
		}

		[Test]
		public void MalformedSignatureGivesNoKindAndNoFields()
		{
			TGBaseLic lic = null;
			// A bad signature does not throw from the setter; it just leaves the kind at lkUnknown
			// and no fields.
			Assert.DoesNotThrow(() => lic = Licensed("not a signature", new StringWriter()));
			Assert.AreEqual(TLicenseKeyKind.lkUnknown, lic.GetLicenseKeyKind());
			Assert.AreEqual(0, lic.GetLicenseFieldCount());

			// Fewer than the five leading items is malformed too.
			lic = Licensed(Signature("1.0,3,AB12,c2VjcmV0"), new StringWriter());
			Assert.AreEqual(TLicenseKeyKind.lkUnknown, lic.GetLicenseKeyKind());
		}

		[Test]
		public void EncryptAndDecryptUseTheSignaturePassphrase()
		{
			TGBaseLic lic = Licensed(Signature(DEMO), new StringWriter());
			string secret = lic.Encrypt("Company Ltd, 2026");

			Assert.AreNotEqual("Company Ltd, 2026", secret);
			Assert.AreNotEqual("", secret);
			Assert.AreEqual("Company Ltd, 2026", lic.Decrypt(secret));

			// With no signature there is no passphrase, so Encrypt and Decrypt give an empty
			// string instead of throwing.
			TGBaseLic unsigned = new TGBaseLic();
			Assert.AreEqual("", unsigned.Encrypt("Company Ltd"));
			Assert.AreEqual("", unsigned.Decrypt(secret));
		}

		[Test]
		public void FieldValuesAreKeptOnlyForTheSignatureFields()
		{
			TGBaseLic lic = Licensed(Signature(DEMO), new StringWriter());
			lic.SetFieldValue("Name", "Ann");
			lic.SetFieldValue("Company Name", "Ann, Bob & Co");
			// Setting Name again replaces its value in place, so the count stays 2 and Name keeps
			// index 0.
			lic.SetFieldValue("Name", "Bob");

			Assert.AreEqual(2, lic.GetFieldCount());
			Assert.AreEqual("Bob", lic.GetFieldValue("Name"));
			// The comma inside the value survives, since the value is stored whole.
			Assert.AreEqual("Ann, Bob & Co", lic.GetFieldValue("Company Name"));
			Assert.AreEqual("Company Name", lic.GetFieldName(1));

			lic.DeleteFieldValue("Name");
			Assert.AreEqual(1, lic.GetFieldCount());
			Assert.AreEqual("", lic.GetFieldValue("Name"));
			lic.ClearFields();
			Assert.AreEqual(0, lic.GetFieldCount());

			Exception unknown = Assert.Throws<Exception>(() => lic.SetFieldValue("Address", "x"));
			StringAssert.Contains("is not a valid field name", unknown.Message);
			Assert.Throws<Exception>(() => lic.GetFieldValue("Address"));
			// Name is still a valid field here, but it has no value after ClearFields, so deleting
			// it throws.
			Assert.Throws<Exception>(() => lic.DeleteFieldValue("Name"));
		}

		[Test]
		public void LicenseKeyIsCleanedAnnouncedAndAJunkKeyRefused()
		{
			TGBaseLic lic = new TGBaseLic();
			object changed = null;
			lic.OnLicenseKeyChange += sender => changed = sender;

			lic.LicenseKey = "abcd-EFGH 2345_6789.";

			// Only letters and digits are kept, with their case: the hyphen, space, underscore and
			// full stop are dropped.
			Assert.AreEqual("abcdEFGH23456789", lic.GetLicenseKey());
			Assert.AreSame(lic, changed);
			Assert.IsFalse(lic.LicenseKeyIsValid());
		}

		[Test]
		public void Rc4GivesTheKnownCipherTextAndBack()
		{
			TG_rc4 rc4 = new TG_rc4(null);
			rc4.Init("Key");
			string cipher = rc4.EncryptString("Plaintext");
			byte[] expected = { 0xBB, 0xF3, 0x16, 0xE8, 0xD9, 0x40, 0xAF, 0x0A, 0xD3 };
			// Each character of the cipher string carries one byte, so casting back gives the raw
			// cipher bytes.
			Assert.AreEqual(expected, Array.ConvertAll(cipher.ToCharArray(), c => (byte)c));

			// Init resets the state. Encrypting advanced I, J and the key table, so decrypting
			// without this would XOR with later keystream bytes.
			rc4.Init("Key");
			Assert.AreEqual("Plaintext", rc4.DecryptString(cipher));

			// An empty key fails the base class's key check, and the instance is left not
			// initialised.
			Assert.Throws<EG_cipher>(() => rc4.Init(""));
			Assert.IsFalse(rc4.Initialized);
		}

		[Test]
		public void Base64RoundTripsEveryRemainder()
		{
			// Lengths 1, 2 and 3 cover each remainder modulo 3, and so each padding case of
			// base64.
			foreach (string text in new string[] { "a", "ab", "abc" })
			{
				Assert.AreEqual(text, Unit.decodeBase64Str(Unit.encodeBase64Str(text)), text);
			}
			// Two bytes are 16 bits: two full six-bit digits plus 4 bits in a third, so one '='
			// pads the result to four characters.
			Assert.AreEqual("YWI=", Unit.encodeBase64Str("ab"));
		}
	}
}
