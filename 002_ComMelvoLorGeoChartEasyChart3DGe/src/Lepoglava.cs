/*
 * Builds and checks 43-character licence keys and keeps licence state in the per-user application
 * registry area. CreateKey turns a product code, a week count taken from a date and four user
 * values into 4-character segments. It masks them with characters derived from the MD5 of a first
 * checksum segment and closes with a second checksum over the masked text. DecipherKey and the two
 * verifiers undo the digit substitution, split on dashes and repeat the same hashing in the same
 * order. ZakoljiSvinju stores a key bit by bit under RotationOffsets and ImaSvinje tests for that
 * stored shape; other helpers build escaped XOR-split strings or look up running processes.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
    public class Lepoglava
    {
        /// <summary>
        /// Reports whether RotationOffsets holds bit values for exactly 43 characters as written by
        /// ZakoljiSvinju. Indices 0..687 are present, so coeficient687 must read as an int and
        /// coeficient688 must be absent; reading it gives null, the int cast throws, and the last
        /// catch returns true. A missing subkey, a missing 687 or a present 688 all give false.
        /// </summary>
        public static bool ImaSvinje()
        {
            RegistryKey classkey;
            try
            {
                classkey = Application.UserAppDataRegistry.OpenSubKey("RotationOffsets");
            }
            catch (Exception e)
            {
                return false;
            }
            // OpenSubKey gives null rather than throwing when the subkey does not exist.
            if (classkey == null) return false;

            int pigValue;
            try
            {
                pigValue = (int)classkey.GetValue("coeficient687");
            }
            catch (Exception e)
            {
                return false;
            }

            try
            {
                pigValue = (int)classkey.GetValue("coeficient688");
            }
            catch (Exception e)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Each of the six data values is cut to 16 bits by the char cast and written as four
        /// hexDigits letters. The output order differs from the Segments order: CRC2, ProdCode,
        /// UserData2, UserData1, UserData3, UserData4, UserData5, CRC. That gives 6 + 6*4 + 6
        /// characters plus 7 dashes, 43 in all.
        /// </summary>
        public static string CreateKey(string PrivateKey, string Licensee, int ProductCode, DateTime CreationTicks, int UserData2, int UserData3, int UserData4, int UserData5)
        {
            string[] klice = {"","","","","","","",""}; // regularni (UNENCODED)
            string[] klando = { "", "", "", "", "", "", "", "" }; // enkodované
            string key = "";

            klice[(int)Segments.iProdCode] = ToHexString((char)ProductCode);
            klice[(int)Segments.iUserData2] = ToHexString((char)UserData2);
            // Ticks are 100 ns units, so dividing by 10^7, 60, 60, 24 and 7 gives whole weeks
            // since DateTime.MinValue. Then 100000 is subtracted and the char cast keeps the low
            // 16 bits, so 105000 weeks becomes 5000 (0x1388).
            klice[(int)Segments.iUserData1] = ToHexString((char)((CreationTicks.Ticks / 10000000 / 60 / 60 / 24 / 7) - 100000));            
            klice[(int)Segments.iUserData3] = ToHexString((char)UserData3);
            klice[(int)Segments.iUserData4] = ToHexString((char)UserData4);
            klice[(int)Segments.iUserData5] = ToHexString((char)UserData5);
            // The first checksum hashes the licensee, the six plain segments and PrivateKey. The
            // MD5 text has 32 characters, and StringRip with 6 keeps indices 0, 6, 12, 18, 24 and
            // 30, so this segment is 6 letters long.
            klice[(int)Segments.iCRC] = StringRip(ToAscString(ComputeMD5(Licensee + klice[(int)Segments.iProdCode] + klice[(int)Segments.iUserData1] + klice[(int)Segments.iUserData2] + klice[(int)Segments.iUserData3] + klice[(int)Segments.iUserData4] + klice[(int)Segments.iUserData5] + PrivateKey)), 6);
           
            klando[(int)Segments.iCRC] = klice[(int)Segments.iCRC];
            // Every data segment is masked with the same feeder, the text of the first checksum's
            // MD5, but at its own offset into the 32-character mask text. Offset 20 plus 4
            // characters still fits in 32, and the readers must use the same offset for each
            // segment.
            klando[(int)Segments.iProdCode] = MaskString(klice[(int)Segments.iProdCode], ToAscString(ComputeMD5(klice[(int)Segments.iCRC])), 0);
            klando[(int)Segments.iUserData2] = MaskString(klice[(int)Segments.iUserData2], ToAscString(ComputeMD5(klice[(int)Segments.iCRC])), 10);
            klando[(int)Segments.iUserData1] = MaskString(klice[(int)Segments.iUserData1], ToAscString(ComputeMD5(klice[(int)Segments.iCRC])), 6);
            klando[(int)Segments.iUserData3] = MaskString(klice[(int)Segments.iUserData3], ToAscString(ComputeMD5(klice[(int)Segments.iCRC])), 3);
            klando[(int)Segments.iUserData4] = MaskString(klice[(int)Segments.iUserData4], ToAscString(ComputeMD5(klice[(int)Segments.iCRC])), 13);
            klando[(int)Segments.iUserData5] = MaskString(klice[(int)Segments.iUserData5], ToAscString(ComputeMD5(klice[(int)Segments.iCRC])), 20);
            // The second checksum covers the licensee, the masked segments and the first checksum,
            // but not PrivateKey, so ProvjeriUnesenuLozinku can recheck it without the private
            // key.
            klice[(int)Segments.iCRC2] = StringRip( ToAscString( ComputeMD5( Licensee + klando[(int)Segments.iProdCode] + klando[(int)Segments.iUserData1] + klando[(int)Segments.iUserData2] + klando[(int)Segments.iUserData3] + klando[(int)Segments.iUserData4] + klando[(int)Segments.iUserData5] + klando[(int)Segments.iCRC] ))  ,6  );
            klando[(int)Segments.iCRC2] = klice[(int)Segments.iCRC2];
            
            key = klando[(int)Segments.iCRC2] + "-" + klando[(int)Segments.iProdCode] + "-" + klando[(int)Segments.iUserData2] + "-" + klando[(int)Segments.iUserData1] + "-" + klando[(int)Segments.iUserData3] + "-" + klando[(int)Segments.iUserData4] + "-" + klando[(int)Segments.iUserData5] + "-" + klando[(int)Segments.iCRC];

            // Masking keeps the bits above the low five and XORs the low five bits of two letters
            // in 0x41..0x5A, so results lie in 0x40..0x5F. The six non-letters in that range
            // become digits, and digits occur nowhere else, so the reverse replace is unambiguous.
            // Example: 'A' (0x41) masked with 'Z' (0x5A) gives 0x5B '[', which becomes '2'.
            key = key.Replace("[", "2");
            key = key.Replace("\\", "3");
            key = key.Replace("]", "4");
            key = key.Replace("^", "5");
            key = key.Replace("_", "6");
            key = key.Replace("@", "8");

            return key;
        }
       
        /// <summary>
        /// Reverses the digit substitution, splits on dashes, puts each part back at its Segments
        /// index and unmasks the data segments with the same offsets CreateKey used. The result
        /// holds the plain segments and both checksums, but no checksum is compared here. A key
        /// with fewer than eight dash-separated parts throws IndexOutOfRangeException.
        /// </summary>
        public static string[] DecipherKey(string Key)
        {
            string[] kljesor = { "", "", "", "", "", "", "", "" };
            string[] klande2 = { "", "", "", "", "", "", "", "" };
            string[] klice = { "", "", "", "", "", "", "", "" };

            Key = Key.Replace("2", "[");
            Key = Key.Replace("3", "\\");
            Key = Key.Replace("4", "]");
            Key = Key.Replace("5", "^");
            Key = Key.Replace("6", "_");
            Key = Key.Replace("8", "@");

            kljesor = Key.Split("-".ToCharArray());
            klande2[(int)Segments.iCRC2] = kljesor[0];
            klande2[(int)Segments.iProdCode] = kljesor[1];
            klande2[(int)Segments.iUserData2] = kljesor[2];
            klande2[(int)Segments.iUserData1] = kljesor[3];
            klande2[(int)Segments.iUserData3] = kljesor[4];
            klande2[(int)Segments.iUserData4] = kljesor[5];
            klande2[(int)Segments.iUserData5] = kljesor[6];
            klande2[(int)Segments.iCRC] = kljesor[7];

            klice[(int)Segments.iProdCode] = UnmaskString(klande2[(int)Segments.iProdCode], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 0);
            klice[(int)Segments.iUserData2] = UnmaskString(klande2[(int)Segments.iUserData2], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 10);
            klice[(int)Segments.iUserData1] = UnmaskString(klande2[(int)Segments.iUserData1], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 6);
            klice[(int)Segments.iUserData3] = UnmaskString(klande2[(int)Segments.iUserData3], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 3);
            klice[(int)Segments.iUserData4] = UnmaskString(klande2[(int)Segments.iUserData4], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 13);
            klice[(int)Segments.iUserData5] = UnmaskString(klande2[(int)Segments.iUserData5], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 20);
            klice[(int)Segments.iCRC] = klande2[(int)Segments.iCRC];
            klice[(int)Segments.iCRC2] = klande2[(int)Segments.iCRC2];
            
            return klice;
        }

        /// <summary>
        /// Checks only the second checksum. It rehashes the licensee, the still-masked segments and
        /// the first checksum and compares the result with the leading segment, so it needs no
        /// private key and says nothing about the product code or data values.
        /// </summary>
        public static bool ProvjeriUnesenuLozinku(string Licensee, string Key)
        {
            string[] klice = { "", "", "", "", "", "", "", "" };
            string[] klande2 = { "", "", "", "", "", "", "", "" };
            string yas;

            // The substitution is undone before splitting; this is safe because none of the
            // replaced characters is a dash.
            Key = Key.Replace("2", "[");
            Key = Key.Replace("3", "\\");
            Key = Key.Replace("4", "]");
            Key = Key.Replace("5", "^");
            Key = Key.Replace("6", "_");
            Key = Key.Replace("8", "@");

            klice = Key.Split("-".ToCharArray());
            klande2[(int)Segments.iCRC2] = klice[0];
            klande2[(int)Segments.iProdCode] = klice[1];
            klande2[(int)Segments.iUserData2] = klice[2];
            klande2[(int)Segments.iUserData1] = klice[3];
            klande2[(int)Segments.iUserData3] = klice[4];
            klande2[(int)Segments.iUserData4] = klice[5];
            klande2[(int)Segments.iUserData5] = klice[6];
            klande2[(int)Segments.iCRC] = klice[7];

            yas = StringRip(ToAscString(ComputeMD5(Licensee + klande2[(int)Segments.iProdCode] + klande2[(int)Segments.iUserData1] + klande2[(int)Segments.iUserData2] + klande2[(int)Segments.iUserData3] + klande2[(int)Segments.iUserData4] + klande2[(int)Segments.iUserData5] + klande2[(int)Segments.iCRC])), 6);

            if (klande2[(int)Segments.iCRC2].CompareTo(yas) == 0) return true;
            else return false;
        }

        /// <summary>
        /// Runs the full check in two stages. First comes the same second-checksum test as
        /// ProvjeriUnesenuLozinku, returning false early on a mismatch. Then it unmasks the data
        /// segments and rebuilds the first checksum from the caller's ProductCode and PrivateKey,
        /// so a key made for another product code or private key fails.
        /// </summary>
        public static bool DaLiJeLozinkaPotpunoIspravna( string Licensee, string LicenseKey, string PrivateKey, int ProductCode )
        {
            string[] klice = { "", "", "", "", "", "", "", "" };
            string[] klande2 = { "", "", "", "", "", "", "", "" };
            string yas;
            bool privremeniCRC;

            LicenseKey = LicenseKey.Replace("2", "[");
            LicenseKey = LicenseKey.Replace("3", "\\");
            LicenseKey = LicenseKey.Replace("4", "]");
            LicenseKey = LicenseKey.Replace("5", "^");
            LicenseKey = LicenseKey.Replace("6", "_");
            LicenseKey = LicenseKey.Replace("8", "@");

            klice = LicenseKey.Split("-".ToCharArray());
            klande2[(int)Segments.iCRC2] = klice[0];
            klande2[(int)Segments.iProdCode] = klice[1];
            klande2[(int)Segments.iUserData2] = klice[2];
            klande2[(int)Segments.iUserData1] = klice[3];
            klande2[(int)Segments.iUserData3] = klice[4];
            klande2[(int)Segments.iUserData4] = klice[5];
            klande2[(int)Segments.iUserData5] = klice[6];
            klande2[(int)Segments.iCRC] = klice[7];

            yas = StringRip( ToAscString( ComputeMD5( Licensee + klande2[(int)Segments.iProdCode] + klande2[(int)Segments.iUserData1] + klande2[(int)Segments.iUserData2] + klande2[(int)Segments.iUserData3] + klande2[(int)Segments.iUserData4] + klande2[(int)Segments.iUserData5] + klande2[(int)Segments.iCRC] )), 6  );
            
            privremeniCRC = klande2[(int)Segments.iCRC2].CompareTo(yas) == 0;
            if ( !privremeniCRC ) return false;
            
            klande2[(int)Segments.iProdCode] = UnmaskString(klande2[(int)Segments.iProdCode], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 0);
            klande2[(int)Segments.iUserData2] = UnmaskString(klande2[(int)Segments.iUserData2], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 10);
            klande2[(int)Segments.iUserData1] = UnmaskString(klande2[(int)Segments.iUserData1], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 6);
            klande2[(int)Segments.iUserData3] = UnmaskString(klande2[(int)Segments.iUserData3], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 3);
            klande2[(int)Segments.iUserData4] = UnmaskString(klande2[(int)Segments.iUserData4], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 13);
            klande2[(int)Segments.iUserData5] = UnmaskString(klande2[(int)Segments.iUserData5], ToAscString(ComputeMD5(klande2[(int)Segments.iCRC])), 20);

            // The key's own product segment is ignored here, and the concatenation order must
            // match the one used for the first checksum in CreateKey, or every key fails.
            yas = StringRip(ToAscString(ComputeMD5(Licensee + ToHexString((char)ProductCode) + klande2[(int)Segments.iUserData1] + klande2[(int)Segments.iUserData2] + klande2[(int)Segments.iUserData3] + klande2[(int)Segments.iUserData4] + klande2[(int)Segments.iUserData5] + PrivateKey)), 6);

            privremeniCRC = klande2[(int)Segments.iCRC].CompareTo(yas) == 0;
            
            return privremeniCRC;
        }

        /// <summary>
        /// Hashes the feeder again and takes input.Length characters from that text, starting at
        /// offset. For each position it keeps the input character's bits above the low five and
        /// XORs the low five bits with the mask character. Applying it twice with the same feeder
        /// and offset returns the original input.
        /// </summary>
        private static string MaskString(string input, string feeder, int offset)
        {
            int og;
            string s = "";
            string yas = ToAscString(ComputeMD5(feeder)).Substring(offset, input.Length);

            for (int i = 0; i < input.Length; i++)
            {
                long vrijednost1 = input.Substring(i, 1).ToCharArray()[0];
                long vrijednost2 = yas.Substring(i, 1).ToCharArray()[0];
                long VelikaMaskaDiviv = 31;
                long HX_vrijednost2_1 = vrijednost1 & ~VelikaMaskaDiviv;
                long HX_vrijednost2_2 = (vrijednost1 ^ vrijednost2) & VelikaMaskaDiviv; // zgasi jedinice vrijednost1 xor jedinice vrijednost2 i preostali su brojevi u vrijednost2 i vrijednost 1
                og = (int)(HX_vrijednost2_1 + HX_vrijednost2_2);
                s = s + ((char)og).ToString();               
            }
            return s;
        }

        /// <summary>
        /// XOR on the low five bits is its own inverse, so the same feeder and offset restore the
        /// text that MaskString produced.
        /// </summary>
        private static string UnmaskString(string input, string feeder, int offset) // istovjetan s maskiraj string
        {
            int og;
            string s = "";
            string yas = ToAscString(ComputeMD5(feeder)).Substring(offset, input.Length);

            for (int i = 0; i < input.Length; i++)
            {
                long vrijednost1 = input.Substring(i, 1).ToCharArray()[0];
                long vrijednost2 = yas.Substring(i, 1).ToCharArray()[0];
                long VelikaMaskaDiviv = 31;
                long HX_vrijednost2_1 = vrijednost1 & ~VelikaMaskaDiviv;
                long HX_vrijednost2_2 = (vrijednost1 ^ vrijednost2) & VelikaMaskaDiviv; // zgasi jedinice vrijednost1 xor jedinice vrijednost2 i preostali su brojevi u vrijednost2 i vrijednost 1
                og = (int)(HX_vrijednost2_1 + HX_vrijednost2_2);
                s = s + ((char)og).ToString();
            }
            return s;
        }

        /// <summary>
        /// Hashes through ToByteArray, so only each character's low 8 bits count, and each one is
        /// fed twice; the result is the 16-byte MD5.
        /// </summary>
        public static byte[] ComputeMD5(string tekst) // ključ tekst je string
        {
            byte[] tekstByteova = Lepoglava.ToByteArray(tekst.ToCharArray()); // u byte[] pretvori tekst

            MD5 md5 = new MD5CryptoServiceProvider(); // instanciraj md5
            byte[] yas = md5.ComputeHash(tekstByteova); // kopuj md5 byte[] tekstByteova

            return yas;
        }
        
        /// <summary>
        /// Same hashing as the string overload, so equal text gives an equal hash through either
        /// path.
        /// </summary>
        public static byte[] ComputeMD5(char[] datac) // ključ datac je char[] tipa
        {
            byte[] dataByteovi = Lepoglava.ToByteArray(datac); // u byte[] pretvori data

            MD5 md5 = new MD5CryptoServiceProvider(); // instanciraj md5
            byte[] yas = md5.ComputeHash(dataByteovi); // kopuj md5 byte[] dataByteovi

            return yas;
        }

        /// <summary>
        /// Produces two bytes per char, both holding the char's low byte. 'A' gives 0x41, 0x41, and
        /// a char above 0xFF loses its high byte.
        /// </summary>
        public static byte[] ToByteArray(char[] data)
        {
            byte[] buff = new byte[data.GetLength(0) * 2];

            for (int i = 0; i < data.GetLength(0); i++)
            {
                buff[i * 2] = (byte)(data[i] & 0xff);
                buff[i * 2 + 1] = (byte)(data[i] & 0xff);
            }
            return buff;
        }

        /// <summary>
        /// Sixteen letters used as digit values 0..15 by ToHexString and ToAscString, so every
        /// plain segment and checksum is made of letters only.
        /// </summary>
        private static char[] hexDigits = new char[] {
                                                'A', 'C', 'E', 'F',
                                                'H', 'J', 'K', 'M',
                                                'P', 'Q', 'R', 'S',
                                                'T', 'W', 'X', 'Z'};

        /// <summary>
        /// Ordinary uppercase hex digits, used only by ToRealHexString.
        /// </summary>
        private static char[] realHexDigits = new char[] {
                                                '0','1','2','3','4','5','6','7',
                                                '8','9','A','B','C','D','E','F' };

        /// <summary>
        /// Writes the 16-bit value as four hexDigits characters, high nibble first; 0x1234 gives
        /// hexDigits[1], [2], [3] and [4].
        /// </summary>
        public static string ToHexString(char val)
        {
            char[] array = new char[4];
            array[0] = hexDigits[(val & 0xF000) >> 12];
            array[1] = hexDigits[(val & 0x0F00) >> 8];
            array[2] = hexDigits[(val & 0x00F0) >> 4];
            array[3] = hexDigits[val & 0x000F];
            return new string(array);
        }

        /// <summary>
        /// Same layout with ordinary hex digits, so 0x00E9 becomes "00E9".
        /// </summary>
        public static string ToRealHexString(char val)
        {
            char[] array = new char[4];
            array[0] = realHexDigits[(val & 0xF000) >> 12];
            array[1] = realHexDigits[(val & 0x0F00) >> 8];
            array[2] = realHexDigits[(val & 0x00F0) >> 4];
            array[3] = realHexDigits[val & 0x000F];
            return new string(array);
        }

        /// <summary>
        /// Two hexDigits characters per byte, high nibble first, so a 16-byte MD5 becomes 32
        /// characters; an empty array gives an empty string.
        /// </summary>
        public static string ToAscString(byte[] data)
        {
            string s = "";
            for (int i = 0; i < data.GetLength(0); i++)
            {
                s = s + hexDigits[(data[i] & 0x00f0) >> 4];
                s = s + hexDigits[data[i] & 0x000f];
            }
            return s;
        }

        /// <summary>
        /// Keeps the characters at indices 0, everyXchar, 2*everyXchar and so on; 32 characters
        /// with a step of 6 give 6 characters. A step of 0 throws DivideByZeroException.
        /// </summary>
        public static string StringRip(string data, int everyXchar)
        {
            string s = "";
            for (int i = 0; i < data.Length; i++)
            {
                if ((i % everyXchar) == 0)
                {
                    s += data.Substring(i, 1);
                }
            }
            return s;
        }       

        /// <summary>
        /// Replaces the RotationOffsets subkey with the string's length under degree, plus one 0/1
        /// value per bit. Bit b of character i goes to coeficient(i*16+b), lowest bit first, so a
        /// 43-character key ends at coeficient687, the value ImaSvinje looks for.
        /// </summary>
        public static void ZakoljiSvinju(string kljuc)
        {
            // Creating the subkey first means DeleteSubKeyTree always finds it. Deleting then
            // clears the values left by an older, longer string before the fresh subkey is
            // written.
            RegistryKey classkey = Application.UserAppDataRegistry.CreateSubKey("RotationOffsets");
            Application.UserAppDataRegistry.DeleteSubKeyTree("RotationOffsets"); // izbriši što je imalo ovog koda prije
            classkey = Application.UserAppDataRegistry.CreateSubKey("RotationOffsets");

            classkey.SetValue("degree", kljuc.Length);

            char[] datac = kljuc.ToCharArray();

            for (int i = 0; i < datac.GetLength(0); i++)
            {
                classkey.SetValue("coeficient" + (i * 16).ToString(), (datac[i] & 1));
                classkey.SetValue("coeficient" + (i * 16 + 1).ToString(), (datac[i] & 2) >> 1);
                classkey.SetValue("coeficient" + (i * 16 + 2).ToString(), (datac[i] & 4) >> 2);
                classkey.SetValue("coeficient" + (i * 16 + 3).ToString(), (datac[i] & 8) >> 3);
                classkey.SetValue("coeficient" + (i * 16 + 4).ToString(), (datac[i] & 16) >> 4);
                classkey.SetValue("coeficient" + (i * 16 + 5).ToString(), (datac[i] & 32) >> 5);
                classkey.SetValue("coeficient" + (i * 16 + 6).ToString(), (datac[i] & 64) >> 6);
                classkey.SetValue("coeficient" + (i * 16 + 7).ToString(), (datac[i] & 128) >> 7);
                classkey.SetValue("coeficient" + (i * 16 + 8).ToString(), (datac[i] & 256) >> 8);
                classkey.SetValue("coeficient" + (i * 16 + 9).ToString(), (datac[i] & 512) >> 9);
                classkey.SetValue("coeficient" + (i * 16 + 10).ToString(), (datac[i] & 1024) >> 10);
                classkey.SetValue("coeficient" + (i * 16 + 11).ToString(), (datac[i] & 2048) >> 11);
                classkey.SetValue("coeficient" + (i * 16 + 12).ToString(), (datac[i] & 4096) >> 12);
                classkey.SetValue("coeficient" + (i * 16 + 13).ToString(), (datac[i] & 8192) >> 13);
                classkey.SetValue("coeficient" + (i * 16 + 14).ToString(), (datac[i] & 16384) >> 14);
                classkey.SetValue("coeficient" + (i * 16 + 15).ToString(), (datac[i] & 32768) >> 15);
            }
        }

        /// <summary>
        /// Removes both the bit values and the saved user data. Each deletion has its own try, so a
        /// missing subkey does not stop the other deletion.
        /// </summary>
        public static void PocistiPodatkeVlasnika()
        {
            try
            {
                Application.UserAppDataRegistry.DeleteSubKeyTree("RotationOffsets"); // izbriši što je imalo ovog koda prije
            }
            catch (Exception e) { }
            try
            {
                Application.UserAppDataRegistry.DeleteSubKeyTree("User data");
            }
            catch ( Exception f) { }

        }

        /// <summary>
        /// Stores the licensee, key and product id as values under User data; CreateSubKey opens
        /// the subkey if it exists, and the values are overwritten.
        /// </summary>
        public static void SnimiSvinjinuKartu(string Licensee, string LicenseKey, int productId)
        {
            RegistryKey classkey = Application.UserAppDataRegistry.CreateSubKey("User data");
            classkey.SetValue("korisnik", Licensee);
            classkey.SetValue("kljuc", LicenseKey);
            classkey.SetValue("proizvod", productId);
        }
      
        /// <summary>
        /// Returns a constant text and reads nothing from the registry.
        /// </summary>
        public static string DajSvinjuLicensee()
        {
            return "NOT REGISTERED";
        }

        /// <summary>
        /// Constant text with the same 43-character length and the same dash positions as a key
        /// built by CreateKey.
        /// </summary>
        public static string DajSvinju()
        {
            return "NOT RE-GIST-ERED-NOT -REGI-STER-ED N-OT REG";
        }

        public static string CloakStringCScode(string input, string var1, string var2, string var3)
        {
            string var2prolaz_1 = "";
            string var1prolaz_1 = "";
            string CScode = "";
            Random generator;
            int i;
            char temp, rndChar1, rndChar2;

            DateTime now = DateTime.Now;
            generator = new Random((int)(now.Ticks % 999999));

            for (i = 0; i < input.Length; ++i)
            {
                temp = input.Substring(i, 1).ToCharArray()[0];
                rndChar1 = (char)generator.Next(65530);
                rndChar2 = (char)(temp ^ rndChar1); // XOR funkcija
                var1prolaz_1 = var1prolaz_1 + @"\u" + ToRealHexString(rndChar2);
                var2prolaz_1 = var2prolaz_1 + @"\u" + ToRealHexString(rndChar1);
            }

            // čitljivi tekst stringa input varijabli var1 i var2
            CScode = "string " + var1 + " = \"" + var1prolaz_1 + "\"; //"                                                 + input + Environment.NewLine;
            CScode = CScode + "string " + var2 + " = \"" + var2prolaz_1 + "\", " + var3 + "=\"\";" + Environment.NewLine;
            CScode = CScode + "for (int unpackerStrPOS=0; unpackerStrPOS<" + var1 + ".Length; ++unpackerStrPOS)" + Environment.NewLine;
            CScode = CScode + "" + var3 + " = " + var3 + " + ((char)(((((" + var1 + ".Substring(unpackerStrPOS,1)).ToCharArray())[0])) ^ ((((" + var2 + ".Substring(unpackerStrPOS,1)).ToCharArray())[0])))).ToString();";

            return CScode;
        }
        
        /// <summary>
        /// Makes the same random XOR split as CloakStringCScode but returns the two escape texts as
        /// an array, masked values first and random values second. The strings hold literal
        /// backslash-u sequences, not the characters they denote.
        /// </summary>
        public static string[] CloakStringForRuntime(string input)
        {
            string var2prolaz_1 = "";
            string var1prolaz_1 = "";
            Random generator;
            int i;
            char temp, rndChar1, rndChar2;

            DateTime now = DateTime.Now;
            generator = new Random((int)(now.Ticks % 999999));

            for (i = 0; i < input.Length; ++i)
            {
                temp = input.Substring(i, 1).ToCharArray()[0];
                rndChar1 = (char)generator.Next(65530);
                rndChar2 = (char)(temp ^ rndChar1); // XOR funkcija
                var1prolaz_1 = var1prolaz_1 + @"\u" + ToRealHexString(rndChar2);
                var2prolaz_1 = var2prolaz_1 + @"\u" + ToRealHexString(rndChar1);
            }

            string[] ret = { var1prolaz_1, var2prolaz_1 };
            return ret;
        }

        /// <summary>
        /// Returns "ima" when at least one running process has the given name, which
        /// GetProcessesByName expects without an extension; otherwise it returns "nema".
        /// </summary>
        public static string DaLiUZatvoruImaOvaOsoba(string prezime)
        {
            System.Diagnostics.Process[] search = System.Diagnostics.Process.GetProcessesByName(prezime);
            if (search.Length > 0)
            {
                return "ima";
            }
            else
            {
                return "nema";
            }
        }
    }
}
