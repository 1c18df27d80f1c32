/*
 * Encrypts and decrypts data with Rijndael in CBC mode with ISO 10126 padding, using a key from
 * the caller and a fixed IV. The string overloads convert through UTF-8 and Base64, then call
 * EncryptAsBytes or DecryptAsBytes, each of which builds a new cipher object per call.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace GarriRel.library
{
	public class HSAESCrypto
	{
		/// <summary>
		/// Returns a fresh instance on every call; the class holds no state, so any instance
		/// behaves the same.
		/// </summary>
		public static HSAESCrypto Instance()
		{
			return new HSAESCrypto();
		}
		/// <summary>
		/// Encrypt String to Base64-String
		/// </summary>
		public string EncryptAsString(string toEncrypt, byte[] key)
		{
			byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toEncrypt);
			// Output is the Base64 form of the ciphertext, which DecryptAsString(string, key)
			// reverses.
			return Convert.ToBase64String(EncryptAsBytes(toEncryptArray, key));
		}
		/// <summary>
		/// Encrypt Byte[] to Base64-String
		/// </summary>
		public string EncryptAsString(byte[] toEncrypt, byte[] key)
		{
			return Convert.ToBase64String(EncryptAsBytes(toEncrypt, key));
		}
		/// <summary>
		/// Encrypt Byte[] to Byte[]
		/// </summary>
		public byte[] EncryptAsBytes(byte[] toEncryptArray, byte[] key)
		{
			RijndaelManaged rDel = new RijndaelManaged();
			rDel.Key = key;
			rDel.Mode = CipherMode.CBC;
			rDel.Padding = PaddingMode.ISO10126;

			// The IV must be 16 bytes to match the default 128-bit block size, and DecryptAsBytes
			// must use these same bytes.
			rDel.IV = System.Text.Encoding.UTF8.GetBytes("1!@23#%^87zhqJIY");
			ICryptoTransform cTransform = rDel.CreateEncryptor();
			byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
			return resultArray;
		}

		/// <summary>
		/// Decrypt Base64-String to string
		/// </summary>
		public string DecryptAsString(string toDecryptBase64, byte[] key)
		{
			byte[] resultArray = Convert.FromBase64String(toDecryptBase64);
			return System.Text.Encoding.UTF8.GetString(DecryptAsBytes(resultArray, key));
		}
		/// <summary>
		/// Decrypt Byte[] to string
		/// </summary>
		public string DecryptAsString(byte[] toDecrypt, byte[] key)
		{
			return System.Text.Encoding.UTF8.GetString(DecryptAsBytes(toDecrypt, key));
		}
		/// <summary>
		/// Decrypt Byte[] to Byte[]
		/// </summary>
		public byte[] DecryptAsBytes(byte[] toDecrypt, byte[] key)
		{
			RijndaelManaged rDel = new RijndaelManaged();
			// These settings mirror EncryptAsBytes; changing one side without the other leaves
			// existing ciphertext unreadable.
			rDel.Key = key;
			rDel.Mode = CipherMode.CBC;
			rDel.Padding = PaddingMode.ISO10126;
			rDel.IV = System.Text.Encoding.UTF8.GetBytes("1!@23#%^87zhqJIY");
			ICryptoTransform cTransform = rDel.CreateDecryptor();
			byte[] resultArray = cTransform.TransformFinalBlock(toDecrypt, 0, toDecrypt.Length);
			return resultArray;
		}
	}
}
