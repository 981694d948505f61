using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TeltaNor.Droid
{
	/// <summary>
	/// The app's own asymmetric keystore: an RSA key pair made once and kept in a file under the app data
	/// folder. Each value is sealed with a fresh AES key and HMAC key, both wrapped with RSA-OAEP, so data of
	/// any length fits: [RSA block][IV 16][AES-CBC data][HMAC-SHA256 32].
	/// </summary>
	internal class AndroidKeyStoreAsymmetric
	{
		internal static string SecureStorageAlias => Xamarin.Essentials.AppInfo.PackageName + ".keystore";

		private readonly RSACryptoServiceProvider m_oRsa = new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false };

		public AndroidKeyStoreAsymmetric(Android.Content.Context oContext)
		{
			string strKeyFile = Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, SecureStorageAlias + ".key");
			if (File.Exists(strKeyFile))
				m_oRsa.FromXmlString(File.ReadAllText(strKeyFile));
			else
				File.WriteAllText(strKeyFile, m_oRsa.ToXmlString(true));
		}

		public byte[] Encrypt(string strData)
		{
			using (Aes oAes = Aes.Create())
			{
				oAes.KeySize = 256;
				oAes.GenerateKey();
				oAes.GenerateIV();
				byte[] arrMacKey = new byte[32];
				using (var oRng = RandomNumberGenerator.Create()) oRng.GetBytes(arrMacKey);
				byte[] arrPlain = Encoding.UTF8.GetBytes(strData);
				byte[] arrBody = oAes.IV.Concat(oAes.CreateEncryptor().TransformFinalBlock(arrPlain, 0, arrPlain.Length)).ToArray();
				using (var oHmac = new HMACSHA256(arrMacKey))
					return m_oRsa.Encrypt(oAes.Key.Concat(arrMacKey).ToArray(), true).Concat(arrBody).Concat(oHmac.ComputeHash(arrBody)).ToArray();
			}
		}

		/// <summary>Throws AEADBadTagException when the data was not sealed with this key or was altered.</summary>
		public string Decrypt(byte[] arrData)
		{
			int iRsa = m_oRsa.KeySize / 8;
			if (arrData.Length < iRsa + 16 + 32)
				throw new Javax.Crypto.AEADBadTagException("Data too short");
			byte[] arrKeys;
			try { arrKeys = m_oRsa.Decrypt(arrData.Take(iRsa).ToArray(), true); }
			catch (CryptographicException ex) { throw new Javax.Crypto.AEADBadTagException(ex.Message); }
			byte[] arrBody = arrData.Skip(iRsa).Take(arrData.Length - iRsa - 32).ToArray();
			using (var oHmac = new HMACSHA256(arrKeys.Skip(32).ToArray()))
				if (!oHmac.ComputeHash(arrBody).SequenceEqual(arrData.Skip(arrData.Length - 32)))
					throw new Javax.Crypto.AEADBadTagException("Tag mismatch");
			using (Aes oAes = Aes.Create())
			{
				oAes.Key = arrKeys.Take(32).ToArray();
				oAes.IV = arrBody.Take(16).ToArray();
				return Encoding.UTF8.GetString(oAes.CreateDecryptor().TransformFinalBlock(arrBody, 16, arrBody.Length - 16));
			}
		}
	}
}
