using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// DES helper used by PlayerSession to sign saved JSON with the device id.
/// </summary>
public class EncryptUtil
{
	/// <summary>
	/// DES (CBC, PKCS7) of the UTF-8 text, as Base64. The first 8 bytes of the key's UTF-8 form,
	/// zero-padded, are both the DES key and the IV.
	/// </summary>
	public static string EncryptDES (string text, string key)
	{
		byte[] keyBytes = new byte[8];
		byte[] given = Encoding.UTF8.GetBytes (key);
		Array.Copy (given, keyBytes, Math.Min (given.Length, 8));
		using (DES des = DES.Create ()) {
			des.Key = keyBytes;
			des.IV = keyBytes;
			using (ICryptoTransform encryptor = des.CreateEncryptor ()) {
				byte[] input = Encoding.UTF8.GetBytes (text);
				return Convert.ToBase64String (encryptor.TransformFinalBlock (input, 0, input.Length));
			}
		}
	}
}
