using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Xamarin.Essentials;

#if __ANDROID__

using Android.OS;

#endif

[assembly: Xamarin.Forms.Dependency(typeof(TeltaNor.Droid.StorageSettings))]
namespace TeltaNor.Droid
{
	/// <summary>
	/// Manages user settings for the application
	/// </summary>
	public class StorageSettings : IStorageSettings
	{
		/******************** data ********************/

		#region data

		private static readonly object m_oLock = new object();
		internal static bool HandleLargeSecureData { get; private set; } = (int)Build.VERSION.SdkInt >= 23;


		#endregion

		/******************** methods ********************/

		#region Get/Set methods

		public bool Get(string strKey, bool bDefault, bool bSharedLocal = false)
		{
			return Xamarin.Essentials.Preferences.Get(strKey, bDefault);
		}

		public void Set(string strKey, bool bValue, bool bSharedLocal = false)
		{
			Xamarin.Essentials.Preferences.Set(strKey, bValue);
		}

		public int Get(string strKey, int iDefault, bool bSharedLocal = false)
		{
			return Xamarin.Essentials.Preferences.Get(strKey, iDefault);
		}

		public void Set(string strKey, int iValue, bool bSharedLocal = false)
		{
			Xamarin.Essentials.Preferences.Set(strKey, iValue);
		}

		public long Get(string strKey, long lDefault, bool bSharedLocal = false)
		{
			return Xamarin.Essentials.Preferences.Get(strKey, lDefault);
		}

		public void Set(string strKey, long lValue, bool bSharedLocal = false)
		{
			Xamarin.Essentials.Preferences.Set(strKey, lValue);
		}

		public Guid Get(string strKey, Guid oiDefault, bool bSharedLocal = false)
		{
			return new Guid(Xamarin.Essentials.Preferences.Get(strKey, oiDefault.ToString()));
		}

		public void Set(string strKey, Guid oValue, bool bSharedLocal = false)
		{
			Xamarin.Essentials.Preferences.Set(strKey, oValue.ToString());
		}

		public string Get(string strKey, string strDefault, bool bSharedLocal = false)
		{
			return Xamarin.Essentials.Preferences.Get(strKey, strDefault);
		}

		public void Set(string strKey, string strValue, bool bSharedLocal = false)
		{
			Xamarin.Essentials.Preferences.Set(strKey, strValue);
		}

		public void Remove(string strKey, bool bSharedLocal = false)
		{
			Xamarin.Essentials.Preferences.Remove(strKey);
		}

		#endregion

		#region Get/Set - Secure

		public async Task<string> GetSecureAsync(string strKey, bool bLargeData = false, bool bSharedLocal = false)
		{
			if (bLargeData && HandleLargeSecureData) return await GetSecureCustomAsync(strKey);

			return await Xamarin.Essentials.SecureStorage.GetAsync(strKey);
		}

		private async Task<string> GetSecureCustomAsync(string strKey)
		{
			await ConvertSecureAsymmetricAsync(strKey);	// convert old asymmetric/symmetric

			return await GetSecureAsymmetricAsync(strKey);
		}

		private async Task<string> GetSecureAsymmetricAsync(string strKey)
		{
			string strValue = null;

			string strEncValue = Xamarin.Essentials.Preferences.Get(strKey, string.Empty, AndroidKeyStoreAsymmetric.SecureStorageAlias);

			if (!string.IsNullOrEmpty(strEncValue))
			{
				try
				{
					byte[] encData = Convert.FromBase64String(strEncValue);

					lock (m_oLock)
					{
						AndroidKeyStoreAsymmetric ks = new AndroidKeyStoreAsymmetric(Xamarin.Essentials.Platform.AppContext);
						strValue = ks.Decrypt(encData);
					}
				}
				catch (Javax.Crypto.AEADBadTagException ex)
				{
					App.Logger.LogException(ex);
					RemoveSecureAsymmetric(strKey);
				}
			}

			return await Task.FromResult(strValue);
		}

		// converts from Xamarin.Essentials.SecureStorage into the asymmetric keystore storage
		//  Xamarin.Essentials.SecureStorage
		//      v1.3 - Android Symmetric Keystore
		//      v2.0 - Android Asymmetric Keystore
		private async Task ConvertSecureAsymmetricAsync(string strKey)
		{
			if (!Xamarin.Essentials.Preferences.ContainsKey(strKey, AndroidKeyStoreAsymmetric.SecureStorageAlias))
			{
				string strValue = await Xamarin.Essentials.SecureStorage.GetAsync(strKey);		// Asymmetric will not decrypt old Symmetric, so no need to check Asymmetric

				if (!string.IsNullOrEmpty(strValue))
				{
					await SetSecureAsymmetricAsync(strKey, strValue);
				}

				Xamarin.Essentials.SecureStorage.Remove(strKey);		// Always remove
			}

			await Task.CompletedTask;
		}

		// converts from personal implementation back to Xamarin.Essentials.SecureStorage
		private async Task ConvertSecureEssentialsAsync(string strKey)
		{
			if (Xamarin.Essentials.Preferences.ContainsKey(strKey, AndroidKeyStoreAsymmetric.SecureStorageAlias))
			{
				if (string.IsNullOrEmpty(await Xamarin.Essentials.SecureStorage.GetAsync(strKey)))		// Asymmetric will Get old Symmetric, so check for null
				{
					string strValue = await GetSecureAsymmetricAsync(strKey);

					if (!string.IsNullOrEmpty(strValue))
					{
						await Xamarin.Essentials.SecureStorage.SetAsync(strKey, strValue);
					}
				}

				RemoveSecureAsymmetric(strKey);			// Always remove
			}

			await Task.CompletedTask;
		}

		public async Task SetSecureAsync(string strKey, string strValue, bool bLargeData = false, bool bSharedLocal = false)
		{
			if (bLargeData && HandleLargeSecureData) await SetSecureCustomAsync(strKey, strValue); else await Xamarin.Essentials.SecureStorage.SetAsync(strKey, strValue);
		}
		
		private async Task SetSecureCustomAsync(string strKey, string strValue)
		{
			await SetSecureAsymmetricAsync(strKey, strValue);
		}

		private async Task SetSecureAsymmetricAsync(string strKey, string strValue)
		{
			byte[] encryptedData;

			lock (m_oLock)
			{
				AndroidKeyStoreAsymmetric ks = new AndroidKeyStoreAsymmetric(Xamarin.Essentials.Platform.AppContext);
				encryptedData = ks.Encrypt(strValue);
			}

			string strEncValue = Convert.ToBase64String(encryptedData);

			Xamarin.Essentials.Preferences.Set(strKey, strEncValue, AndroidKeyStoreAsymmetric.SecureStorageAlias);

			await Task.CompletedTask;
		}

		public bool RemoveSecure(string strKey, bool bLargeData = false, bool bSharedLocal = false)
		{
			if (bLargeData && HandleLargeSecureData) return RemoveSecureCustom(strKey); else return Xamarin.Essentials.SecureStorage.Remove(strKey);
		}

		private bool RemoveSecureCustom(string strKey)
		{
			return RemoveSecureAsymmetric(strKey);
		}

		private bool RemoveSecureAsymmetric(string strKey)
		{
			Xamarin.Essentials.Preferences.Remove(strKey, AndroidKeyStoreAsymmetric.SecureStorageAlias);

			return true;
		}

		#endregion
	}
}
