using System;
using System.Runtime.InteropServices;
namespace Pelnerix.Licensing.GBaseLic
{
	/// <summary>
	/// The RC4 stream cipher. Encrypt and Decrypt are the same keystream XOR, so each instance
	/// serves one message in one direction.
	/// </summary>
	internal class TG_rc4 : TG_cipher
	{
		private byte[] KeyData = new byte[256];
		private int I, J;

		public TG_rc4(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// The base checks the key size first; the key schedule then takes each character's low
		/// 8 bits, as EncryptString maps characters.
		/// </summary>
		public override void Init([In] string Key)
		{
			base.Init(Key);
			int i, j = 0;
			byte T;
			for (i = 0; i < 256; i++)
				KeyData[i] = (byte)i;
			for (i = 0; i < 256; i++)
			{
				j = (j + KeyData[i] + (byte)Key[i % Key.Length]) & 0xFF;
				T = KeyData[i];
				KeyData[i] = KeyData[j];
				KeyData[j] = T;
			}
			I = 0;
			J = 0;
		}

		public override void Burn()
		{
			Array.Clear(KeyData, 0, KeyData.Length);
			I = 0;
			J = 0;
			base.Burn();
		}

		public override void Encrypt([In] byte[] Indata, ref byte[] Outdata)
		{
			byte T;
			for (int k = 0; k < Indata.Length; k++)
			{
				I = (I + 1) & 0xFF;
				J = (J + KeyData[I]) & 0xFF;
				T = KeyData[I];
				KeyData[I] = KeyData[J];
				KeyData[J] = T;
				Outdata[k] = (byte)(Indata[k] ^ KeyData[(KeyData[I] + KeyData[J]) & 0xFF]);
			}
		}

		public override void Decrypt([In] byte[] InData, ref byte[] OutData)
		{
			Encrypt(InData, ref OutData);
		}
	}
}
