/*
 * Encrypts and decrypts strings with 256-bit AES, whose key and IV both come from PBKDF2 over the
 * password plus a verse chosen by index and a fixed salt. The string methods handle UTF-8 and
 * Base64 around the private byte methods. Because the IV depends only on the password, verse and
 * salt, the same input always gives the same ciphertext, and Match relies on this when it compares
 * a fresh encryption with a stored one.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;


namespace Cylazo.Utils
{
	public class Crypto
	{
		private readonly byte[] _saltBytes = Encoding.UTF8.GetBytes(
			"SALT_PLACEHOLDER");

		private readonly string[] _verses = new[] {
			"VERSE_PLACEHOLDER_0",
			"VERSE_PLACEHOLDER_1",
			"VERSE_PLACEHOLDER_2",
			"VERSE_PLACEHOLDER_3"
		};

		private byte[] AESEncryptBytes(byte[] clearBytes, byte[] passBytes, byte[] saltBytes)
		{
			byte[] encryptedBytes;
			// 32768 iterations; the key and IV are read one after the other from the same derived
			// stream.
			var pdb = new Rfc2898DeriveBytes(passBytes, saltBytes, 32768);
			using (var ms = new MemoryStream())
			using (Aes aes = new AesManaged())
			{
				aes.KeySize = 256;
				// 256 / 8 = 32 key bytes, then BlockSize 128 / 8 = 16 IV bytes.
				aes.Key = pdb.GetBytes(aes.KeySize / 8);
				aes.IV = pdb.GetBytes(aes.BlockSize / 8);
				using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
				{
					cs.Write(clearBytes, 0, clearBytes.Length);
					// Closing the stream writes the final padded block into ms, so ToArray has to
					// come after it.
					cs.Close();
				}
				encryptedBytes = ms.ToArray();
			}
			return encryptedBytes;
		}

		private byte[] AESDecryptBytes(byte[] cryptBytes, byte[] passBytes, byte[] saltBytes)
		{
			byte[] decryptedBytes;
			var pdb = new Rfc2898DeriveBytes(passBytes, saltBytes, 32768);
			using (var ms = new MemoryStream())
			using (Aes aes = new AesManaged())
			{
				aes.KeySize = 256;
				aes.Key = pdb.GetBytes(aes.KeySize / 8);
				aes.IV = pdb.GetBytes(aes.BlockSize / 8);
				using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
				{
					cs.Write(cryptBytes, 0, cryptBytes.Length);
					cs.Close();
				}
				decryptedBytes = ms.ToArray();
			}
			return decryptedBytes;
		}

		public string AesEncryptString(string clearText, string passText, int verseId)
		{
			var clearBytes = Encoding.UTF8.GetBytes(clearText);
			// verseId must be 0 to 3, or indexing _verses throws.
			var passBytes = Encoding.UTF8.GetBytes(passText + _verses[verseId]);
			return Convert.ToBase64String(AESEncryptBytes(clearBytes, passBytes, _saltBytes));
		}

		public string AesDecryptString(string cryptText, string passText, int verseId)
		{
			var cryptBytes = Convert.FromBase64String(cryptText);
			var passBytes = Encoding.UTF8.GetBytes(passText + _verses[verseId]);
			// A wrong password or verse usually makes the padding check throw rather than return
			// garbled text.
			return Encoding.UTF8.GetString(AESDecryptBytes(cryptBytes, passBytes, _saltBytes));
		}

		public bool Match(string clearText, string encryptedText, string passText)
		{
			// Always uses verse 2, so the stored value must have been encrypted with verse 2.
			var testString = AesEncryptString(clearText, passText, 2);
			return (encryptedText.Equals(testString));
		}
	}
}
