using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PelmeLin
{
	/// <summary>
	/// Protezione reversibile delle righe dei file di profilo (FileHandler): AES con chiave
	/// ricavata dalla chiave data (SHA-256), IV casuale davanti al testo cifrato, tutto in
	/// Base64. UnprotectData usa la chiave CryptKey di FileHandler, la stessa di ProtectData.
	/// Una riga che non si decifra da' "".
	/// </summary>
	public sealed class DataProtection
	{
		public static string ProtectData(string Testo, string Chiave)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = Chiave256(Chiave);
				aes.GenerateIV();
				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] b = Encoding.UTF8.GetBytes(Testo);
						cs.Write(b, 0, b.Length);
					}
					return Convert.ToBase64String(ms.ToArray());
				}
			}
		}

		public static string UnprotectData(string Testo)
		{
			return UnprotectData(Testo, FileHandler.CryptKey);
		}

		public static string UnprotectData(string Testo, string Chiave)
		{
			try
			{
				byte[] dati = Convert.FromBase64String(Testo);
				using (Aes aes = Aes.Create())
				{
					aes.Key = Chiave256(Chiave);
					byte[] iv = new byte[16];
					Array.Copy(dati, iv, 16);
					aes.IV = iv;
					using (ICryptoTransform t = aes.CreateDecryptor())
					{
						byte[] b = t.TransformFinalBlock(dati, 16, dati.Length - 16);
						return Encoding.UTF8.GetString(b);
					}
				}
			}
			catch
			{
				return "";
			}
		}

		private static byte[] Chiave256(string Chiave)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return sha.ComputeHash(Encoding.UTF8.GetBytes(Chiave));
			}
		}
	}
}
