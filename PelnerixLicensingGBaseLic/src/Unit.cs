/*
 * Static helpers that turn license strings into other strings: a base-32 decoder that honours
 * trailing fill characters, a base-64 encoder and decoder, RC4 string encryption and decryption
 * through TG_rc4, a CRC-32 checksum in numeric and four-byte string form, and two readers that
 * pull four characters each out of an eight-character string in an order chosen by its first
 * character. The lookup tables are set once in the static constructor, while the CRC table is
 * rebuilt by every CalcCrc32 call. Output strings are built one byte at a time, each byte passed
 * through __n52585a4b315c98648166f32b and appended.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;

namespace Pelnerix.Licensing.GBaseLic
{
  public class Unit
  {
    /// <summary>
    /// Holds the same 33 characters as Base32Str; decodeBase32Str reads only element 0 of this
    /// array, while Base32Str is used for the index lookups.
    /// </summary>
    internal static readonly char[] Base32Alphabet;
    internal static readonly string Base32Str;
    /// <summary>
    /// In decodeBase32Str, any of these found among the last four characters is counted as a fill,
    /// and that count cuts bytes from the final group.
    /// </summary>
    internal static readonly char[] FillChars;
    /// <summary>
    /// Indexed by a 6-bit value from 0 to 63 in encodeBase64Str, so it must keep exactly 64
    /// entries.
    /// </summary>
    internal static readonly byte[] B64;
    
    
    /// <summary>
    /// Left writable because InitCrc32 refills all 256 entries in place.
    /// </summary>
    internal static int[] Crc32Table;
    /// <summary>
    /// Each row maps a position in an eight-character string to an output slot; the row is chosen
    /// by the first character's place in Alphabet.
    /// </summary>
    internal static readonly int[][] mangle;
    
    internal static readonly string Alphabet;

    /// <summary>
    /// The managed name InvokeNagScreen differs from the ShowLicenseForm export it calls, so
    /// searches for either name need to check both.
    /// </summary>
    [DllImport("GLicLicense.dll", EntryPoint = "ShowLicenseForm", CharSet = CharSet.Ansi, SetLastError = true)]
    internal static extern void InvokeNagScreen();
 
    
    
    
    /// <summary>
    /// Input is decoded in groups of 8 characters, each giving 40 bits, or 5 bytes; characters past
    /// the last full group of 8 are ignored by the integer division.
    /// </summary>
    internal static string decodeBase32Str(string input)
    {
      int i, index;
      long val;
      string str;
      byte[] asc = new byte[5];

      input = Borland.Vcl.SysUtils.Unit.AnsiUpperCase(input);
      str = "";
      index = 0;
      int[] idx = null;
      int j;
      int imax__;
      int fills = 0;

      // Scans the last four characters (indices Length-1 down to Length-4), so input must be at
      // least four characters long.
      for (i = input.Length, imax__ = input.Length - 3; i >= imax__; i--)
      {
        if (input[i - 1] == FillChars[0] || input[i - 1] == FillChars[1] || input[i - 1] == FillChars[2] || input[i - 1] == FillChars[3]) { fills++; Borland.Delphi.System.Unit.__ncafe2d68e7e29d260da0ace1(ref input, i - 1, Base32Alphabet[0]); }
      }
      System.Array.Resize(ref idx, input.Length);
      for (i = 0, imax__ = ((idx != null) ? idx.Length : 0) - 1; i <= imax__; i++)
      {
        // Pos is 1-based, so subtracting 1 gives the 5-bit value; a character not found in
        // Base32Str yields -1.
        idx[i] = Borland.Delphi.System.Unit.Pos(Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b(input[i]), Base32Str) - 1;
      }
      val = 0;
      for (j = 0; j <= (((idx != null) ? idx.Length : 0) / 8) - 1; j++)
      {
        i = 8;
        do
        {
          // Eight shifts of 5 bits pack the group into the low 40 bits of val, most significant
          // character first.
          val = (val << 5) + idx[index];
          index += 1;
          i--;
        } while (i != 0);

        // Bytes are stored big-endian, asc[0] being the highest. For in-range indices the five
        // 8-bit shifts leave val at zero, so the next group can start without a reset.
        for (i = 4; i >= 0; i--)
        {
          asc[i] = (byte)(val & 0xFF);
          val = (long)((ulong)val >> 8);
        }
        // Only the final group is shortened: its loop runs to 4 - fills, giving 5 - fills bytes,
        // so with two fills it yields 3 bytes.
        if (j == ((((idx != null) ? idx.Length : 0) / 8) - 1))
          for (i = 0; i <= 4 - fills; i++)
            str += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b((char)(asc[i]));
        else
          for (i = 0; i < 5; i++)
            str += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b((char)(asc[i]));
      }
      return str;
    }


    /// <summary>
    /// Encodes each character's low byte, three bytes to four output symbols, padding the last
    /// group.
    /// </summary>
    internal static string encodeBase64Str(string input)
    {
      int i, j, p;
      int imax__;
      byte[] tmpbuf = null;
      string result;
      byte[] outbuf = null;

      result = "";

      // Non-empty input only (nonzero result against ""); otherwise the empty result is returned.
      if (Borland.Delphi.System.Unit.__n5c13c701d68c16d38d30a747(input, "") != 0)
      {
        p = input.Length;
        System.Array.Resize(ref tmpbuf, p);
        
        // Rounds up to whole groups of four: p = 5 gives (7 / 3) << 2 = 8 output bytes.
        System.Array.Resize(ref outbuf, ((p + 2) / 3) << 2);

        for (i = 0, imax__ = p - 1; i <= imax__; i++)
        {
          // The byte cast keeps only the low 8 bits of each character.
          tmpbuf[i] = (byte)input[i];
        }


        i = 0;
        j = 0;
        for (imax__ = (p / 3) - 1; imax__ >= 0; imax__--)
        {
          // Splits 24 bits into four 6-bit indices: the top 6 bits of byte 0, its low 2 bits with
          // the top 4 of byte 1, the low 4 of byte 1 with the top 2 of byte 2, then byte 2's low
          // 6.
          outbuf[j + 0] = B64[tmpbuf[i] >> 2];
          outbuf[j + 1] = B64[((tmpbuf[i] & 3) << 4) + (tmpbuf[i + 1] >> 4)];
          outbuf[j + 2] = B64[((tmpbuf[i + 1] & 15) << 2) + (tmpbuf[i + 2] >> 6)];
          outbuf[j + 3] = B64[tmpbuf[i + 2] & 63];
          j = j + 4;
          i = i + 3;
        }
        
        // One leftover byte gives two symbols and two 0x3D padding bytes; two leftover bytes give
        // three symbols and one. With no remainder nothing is added.
        switch (p % 3)
        {
          case 1 :
            {
              outbuf[j + 0] = B64[tmpbuf[i] >> 2];
              outbuf[j + 1] = B64[(tmpbuf[i] & 3) << 4];
              outbuf[j + 2] = 0x3D;
              outbuf[j + 3] = 0x3D;
              break;
            }
          case 2 :
            {
              outbuf[j + 0] = B64[tmpbuf[i] >> 2];
              outbuf[j + 1] = B64[((tmpbuf[i] & 3) << 4) + (tmpbuf[i + 1] >> 4)];
              outbuf[j + 2] = B64[(tmpbuf[i + 1] & 15) << 2];
              outbuf[j + 3] = 0x3D;
              break;
            }
        }

        for (i = 0, imax__ = (((outbuf != null) ? outbuf.Length : 0) - 1); i <= imax__; i++)
        {
          result += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b((char)(outbuf[i]));
        }
      }
      return result;
    }



    /// <summary>
    /// Reverses encodeBase64Str: each 4-character group gives up to 3 bytes, and the count of '='
    /// in the last three characters trims the output.
    /// </summary>
    internal static string decodeBase64Str(string input)
    {
      byte[] inbuf = null; byte[] tmpbuf = null;
      int i, j, p;
      int imax__;
      string result;
      int fills;
      byte[] data = new byte[4];

      result = "";

      if (Borland.Delphi.System.Unit.__n5c13c701d68c16d38d30a747(input, "") != 0)
      {

        fills = 0;
        // Checks input indices Length-3 to Length-1, so input must be at least three characters
        // long.
        for (i = input.Length - 2, imax__ = input.Length; i <= imax__; i++)
        {
          if (input[i - 1] == '=') fills += 1;
        }
        p = input.Length;
        System.Array.Resize(ref inbuf, p);
        // Reserves 3 bytes per complete group of 4; characters beyond a multiple of 4 are never
        // read.
        System.Array.Resize(ref tmpbuf, (p / 4) * 3);

        for (i = 0, imax__ = p - 1; i <= imax__; i++)
        {
          inbuf[i] = (byte)input[i];
        }


        j = 0;
        p = 0;
        for (imax__ = (inbuf.Length / 4) - 1; imax__ >= 0; imax__--)
        {
          for (i = 0; i < 4; i++)
          {
            switch (inbuf[j])
            {
              case (byte)'+':
                data[i] = 62;
                break;
              case (byte)'/':
                data[i] = 63;
                break;
              case (byte)'0':
              case (byte)'1':
              case (byte)'2':
              case (byte)'3':
              case (byte)'4':
              case (byte)'5':
              case (byte)'6':
              case (byte)'7':
              case (byte)'8':
              case (byte)'9':
                data[i] = (byte)(inbuf[j] - (byte)'0' + 52);
                break;
              case (byte)'=':
                // 255 marks padding and lies outside the 0..63 range, which lets the branches
                // below tell it apart from data.
                data[i] = 255;
                break;
              case (byte)'a':
              case (byte)'b':
              case (byte)'c':
              case (byte)'d':
              case (byte)'e':
              case (byte)'f':
              case (byte)'g':
              case (byte)'h':
              case (byte)'i':
              case (byte)'j':
              case (byte)'k':
              case (byte)'l':
              case (byte)'m':
              case (byte)'n':
              case (byte)'o':
              case (byte)'p':
              case (byte)'q':
              case (byte)'r':
              case (byte)'s':
              case (byte)'t':
              case (byte)'u':
              case (byte)'v':
              case (byte)'w':
              case (byte)'x':
              case (byte)'y':
              case (byte)'z':
                data[i] = (byte)(inbuf[j] - (byte)'a' + 26);
                break;
              case (byte)'A':
              case (byte)'B':
              case (byte)'C':
              case (byte)'D':
              case (byte)'E':
              case (byte)'F':
              case (byte)'G':
              case (byte)'H':
              case (byte)'I':
              case (byte)'J':
              case (byte)'K':
              case (byte)'L':
              case (byte)'M':
              case (byte)'N':
              case (byte)'O':
              case (byte)'P':
              case (byte)'Q':
              case (byte)'R':
              case (byte)'S':
              case (byte)'T':
              case (byte)'U':
              case (byte)'V':
              case (byte)'W':
              case (byte)'X':
              case (byte)'Y':
              case (byte)'Z':
                data[i] = (byte)(inbuf[j] - (byte)'A');
                break;
            }
            ++j;
          }
          // The first byte is always produced: the 6 bits of symbol 0 and the top 2 bits of symbol
          // 1.
          tmpbuf[p] = (byte)((data[0] << 2) | (data[1] >> 4));

          // Symbol 2 present but symbol 3 padding gives a second byte, and p advances by 2 in
          // total; both present give three bytes and p advances by 3.
          if (data[2] != 255 && data[3] == 255)
          {
            tmpbuf[p + 1] = (byte)((data[1] << 4) | (data[2] >> 2));
            ++p;
          }
          else if (data[2] != 255)
          {
            tmpbuf[p + 1] = (byte)((data[1] << 4) | (data[2] >> 2));
            tmpbuf[p + 2] = (byte)((data[2] << 6) | (data[3]));
            p += 2;
          }
          ++p;
        }

        // The buffer already holds 3 bytes for the padded group, so dropping fills bytes from the
        // end leaves the real length: "QQ==" fills tmpbuf[0] only and, with fills = 2, outputs one
        // byte.
        for (i = 0, imax__ = (((tmpbuf != null) ? tmpbuf.Length : 0) - 1 - fills); i <= imax__; i++)
        {
          result += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b((char)(tmpbuf[i]));
        }
      }

      return result;
    }

    /// <summary>
    /// Returns "" unless both key and input are non-empty; a fresh TG_rc4 is keyed for each call,
    /// so calls share no cipher state.
    /// </summary>
    internal static string encryptString([In] string key, [In] string inStr)
    {
      TG_rc4 mtRC4;
      string result = "";

      if (Borland.Delphi.System.Unit.__n5c13c701d68c16d38d30a747(key, "") != 0 && Borland.Delphi.System.Unit.__n5c13c701d68c16d38d30a747(inStr, "") != 0)
      {
        mtRC4 = new TG_rc4(null);
        mtRC4.Init(key);
        result = mtRC4.EncryptString(inStr);
        // Burn runs after the result is taken and before Free releases the object.
        mtRC4.Burn();
        mtRC4.Free();
      }
      else
        result = "";

      return result;
    }

    /// <summary>
    /// Same steps as encryptString, with DecryptString as the middle call.
    /// </summary>
    internal static string decryptString([In] string key, [In] string inStr)
    {
      TG_rc4 mtRC4;
      string result = "";
    
      if (Borland.Delphi.System.Unit.__n5c13c701d68c16d38d30a747(key, "") != 0 && Borland.Delphi.System.Unit.__n5c13c701d68c16d38d30a747(inStr, "") != 0)
      {
        mtRC4 = new TG_rc4(null);
        mtRC4.Init(key);
        result = mtRC4.DecryptString(inStr);
        mtRC4.Burn();
        mtRC4.Free();
      }
      else
        result = "";

      return result;
    }

    /// <summary>
    /// Builds the reflected table-driven CRC-32 table for polynomial 0xEDB88320: each byte value is
    /// shifted eight times, with an XOR whenever the bit shifted out is 1. For ndx = 128 the first
    /// seven shifts reach 1 and the eighth gives 0xEDB88320.
    /// </summary>
    internal static void InitCrc32()
    {
      uint ndx, num, Crc32, poly;

      poly = 0xEDB88320;
    
      unchecked
      {
        ndx = 0; do
        {
          Crc32 = ndx;
          for (num = 8; num > 0; num--)
          {
            if ((Crc32 & 1) != 0)
              Crc32 = (Crc32 >> 1) ^ poly;
            else
              Crc32 >>= 1;
          }
          // The unchecked cast stores values of 0x80000000 and above as negative ints; the bit
          // patterns are kept.
          Crc32Table[ndx] = (int)Crc32;
          ndx++;
        } while (ndx != 256);
      }
    }

    /// <summary>
    /// Starts from Seed with no final inversion, so the caller picks the start value; a null or
    /// empty S returns Seed unchanged.
    /// </summary>
    internal static int CalcCrc32([In] string S, [In] int Seed)
    {
      int _tmp, Result;
    
      // Rebuilds the table on every call, so no separate setup call is needed first.
      InitCrc32();
      Result = Seed; for (int i = 1, imax__ = (S != null) ? S.Length : 0; i <= imax__; i++)
      {
      
        // The uint cast makes the shift logical, so the top 8 bits fill with zeros even for
        // negative values.
        _tmp = (int)((uint)Result >> 8);
        Result = unchecked(Result & 0xFF);
        // The table index is the low byte XOR the character code, so characters must be below 256
        // to stay inside the 256-entry table.
        Result = unchecked(Result ^ S[i - 1]);
        Result = unchecked(_tmp ^ Crc32Table[Result]);
      }
      return Result;
    }

    /// <summary>
    /// Turns the checksum into four characters, most significant byte first: 0x12345678 gives bytes
    /// 0x12, 0x34, 0x56, 0x78.
    /// </summary>
    internal static string CalcCrc32Str([In] string S, [In] int Seed)
    {
      int i, result;
      // Starts as null; C# string concatenation treats null as empty, so the first append works.
      string ResultStr = default;
      byte[] data = new byte[4];

      result = CalcCrc32(S, Seed);
      for (i = 3; i >= 0; i--)
      {
        data[i] = (byte)(result & 0xFF);
        result = (int)((uint)result >> 8);
      }
      for (i = 0; i < 4; i++)
      {
        ResultStr += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b((char)(data[i]));
      }

      return ResultStr;
    }

    /// <summary>
    /// Needs at least eight characters, and a first character found in Alphabet: AnsiPos returns 0
    /// for a missing one, and row r - 1 would then be -1.
    /// </summary>
    internal static string getLicIdFromMangled([In] string mangled)
    {
      int i, j, r;
      string result;
      char[] str = new char[8];

      result = "";
      for (i = 0; i < 8; i++)
      {
        str[i] = mangled[i];
      }
      r = Borland.Vcl.SysUtils.Unit.AnsiPos(Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b(str[0]), Alphabet);
      // For output slots 0 to 3, finds the position whose row entry equals the slot. With row 0,
      // {0,2,1,6,4,5,7,3}, the result is str[0], str[2], str[1], str[7].
      for (j = 0; j < 4; j++)
      {
        for (i = 0; i < 8; i++)
        {
          if (mangle[r - 1][i] == j)
          {
            result += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b(str[i]);
            break;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Same lookup as getLicIdFromMangled, reading slots 4 to 7 instead.
    /// </summary>
    internal static string getProdIdFromMangled([In] string mangled)
    {
      int i, j, r;
      string result;
      char[] str = new char[8];

      result = "";
      for (i = 0; i < 8; i++)
      {
        str[i] = mangled[i];
      }
      r = Borland.Vcl.SysUtils.Unit.AnsiPos(Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b(str[0]), Alphabet);
      // With row 0 the slots 4, 5, 6 and 7 sit at positions 4, 5, 3 and 6, giving str[4], str[5],
      // str[3], str[6].
      for (j = 4; j < 8; j++)
      {
        for (i = 0; i < 8; i++)
        {
          if (mangle[r - 1][i] == j)
          {
            result += Borland.Delphi.System.Unit.__n52585a4b315c98648166f32b(str[i]);
            break;
          }
        }
      }
      return result;
    }
    static Unit()
    {
      Base32Alphabet = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '2', '3', '4', '5', '6', '7', '='
      };
      Base32Str = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567=";
      FillChars = new [] { '0', '1', '8', '9' };
      B64 = new [] { (byte)65, (byte)66, (byte)67, (byte)68, (byte)69, (byte)70, (byte)71, (byte)72, (byte)73, (byte)74, (byte)75, (byte)76, (byte)77, (byte)78, (byte)79, (byte)80, (byte)81, (byte)82, (byte)83, (byte)84, (byte)85, (byte)86, (byte)87, (byte)88, (byte)89, (byte)90, (byte)97, (byte)98, (byte)99, (byte)100, (byte)101, (byte)102, (byte)103, (byte)104, (byte)105, (byte)106, (byte)107, (byte)108, (byte)109, (byte)110, (byte)111, (byte)112, (byte)113, (byte)114, (byte)115, (byte)116, (byte)117, (byte)118, (byte)119, (byte)120, (byte)121, (byte)122, (byte)48, (byte)49, (byte)50, (byte)51, (byte)52, (byte)53, (byte)54, (byte)55, (byte)56, (byte)57, (byte)43, (byte)47
      };
      
      Crc32Table = new int[256];
      // Every row begins with 0, so position 0, the character that selects the row, always fills
      // slot 0.
      mangle = new [] { new[] { 0, 2, 1, 6, 4, 5, 7, 3 }, new[] { 0, 7, 6, 2, 4, 3, 5, 1 }, new[] { 0, 4, 6, 3, 2, 5, 7, 1 }, new[] { 0, 7, 6, 2, 1, 3, 4, 5 }, new[] { 0, 7, 2, 5, 6, 3, 1, 4 }, new[] { 0, 4, 3, 7, 6, 1, 5, 2 }, new[] { 0, 7, 3, 2, 5, 6, 1, 4 }, new[] { 0, 3, 7, 4, 6, 2, 1, 5 }, new[] { 0, 3, 6, 4, 5, 7, 1, 2 }, new[] { 0, 5, 2, 6, 1, 3, 4, 7 }, new[] { 0, 2, 6, 4, 7, 1, 3, 5 }, new[] { 0, 6, 4, 7, 5, 2, 1, 3 }, new[] { 0, 5, 7, 1, 2, 4, 6, 3 }, new[] { 0, 3, 6, 7, 4, 1, 5, 2 }, new[] { 0, 2, 5, 3, 7, 6, 4, 1 }, new[] { 0, 3, 2, 4, 6, 1, 5, 7 }, new[] { 0, 3, 6, 7, 4, 2, 1, 5 }, new[] { 0, 7, 5, 2, 3, 1, 4, 6 }, new[] { 0, 5, 3, 4, 2, 7, 1, 6 }, new[] { 0, 1, 4, 5, 7, 6, 2, 3 }, new[] { 0, 7, 2, 5, 1, 3, 4, 6 }, new[] { 0, 1, 6, 4, 2, 3, 5, 7 }, new[] { 0, 6, 3, 5, 7, 2, 1, 4 }, new[] { 0, 5, 7, 6, 3, 1, 2, 4 }, new[] { 0, 5, 6, 3, 4, 1, 7, 2 }, new[] { 0, 5, 4, 2, 3, 7, 1, 6 }, new[] { 0, 6, 4, 1, 3, 2, 5, 7 }, new[] { 0, 1, 7, 4, 2, 3, 6, 5 }, new[] { 0, 4, 6, 3, 7, 1, 2, 5 }, new[] { 0, 4, 7, 1, 2, 3, 5, 6 }, new[] { 0, 2, 7, 3, 4, 1, 5, 6 }, new[] { 0, 2, 7, 4, 5, 1, 3, 6 }, new[] { 0, 7, 3, 2, 4, 1, 5, 6 }, new[] { 0, 2, 6, 1, 5, 7, 3, 4 }, new[] { 0, 1, 6, 4, 3, 5, 2, 7 }, new[] { 0, 3, 2, 4, 1, 6, 7, 5 }, new[] { 0, 6, 1, 4, 7, 5, 2, 3 }, new[] { 0, 4, 6, 2, 7, 3, 1, 5 }, new[] { 0, 6, 2, 5, 3, 4, 1, 7 }, new[] { 0, 7, 6, 3, 4, 2, 5, 1 }, new[] { 0, 6, 1, 2, 5, 7, 4, 3 }, new[] { 0, 3, 4, 2, 5, 1, 7, 6 }, new[] { 0, 3, 7, 1, 4, 5, 2, 6 }, new[] { 0, 7, 1, 2, 5, 4, 3, 6 }, new[] { 0, 7, 1, 6, 4, 2, 3, 5 }, new[] { 0, 5, 3, 2, 7, 6, 1, 4 }, new[] { 0, 5, 2, 7, 4, 1, 6, 3 }, new[] { 0, 4, 1, 3, 6, 7, 2, 5 }, new[] { 0, 6, 1, 3, 2, 5, 4, 7 }, new[] { 0, 5, 1, 6, 7, 2, 3, 4 }, new[] { 0, 4, 2, 5, 3, 6, 1, 7 }, new[] { 0, 4, 7, 1, 2, 3, 6, 5 }, new[] { 0, 2, 6, 7, 1, 4, 5, 3 }, new[] { 0, 1, 6, 2, 5, 7, 4, 3 }, new[] { 0, 3, 5, 1, 7, 4, 2, 6 }, new[] { 0, 1, 6, 7, 3, 5, 4, 2 }, new[] { 0, 7, 4, 6, 5, 2, 3, 1 }, new[] { 0, 3, 4, 7, 6, 1, 2, 5 }, new[] { 0, 2, 7, 4, 3, 5, 6, 1 }, new[] { 0, 5, 7, 2, 3, 6, 4, 1 }, new[] { 0, 4, 1, 2, 6, 5, 3, 7 }, new[] { 0, 5, 6, 1, 3, 2, 4, 7 }
      };
      Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

      // Forces the class constructors of the Borland units used here to run before Initialization
      // and before any helper is called.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Variants.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StrUtils.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
      Initialization();
    }
    public static void Initialization()
    {
    }
  }
}
