using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace TeltaNor
{
	/// <summary>
	/// The TeltaNor mobile application settings class.  Stored settings will
	/// persist between application starts. To read or write persisted settings,
	/// use the strongly-typed properties below, or use the General-purpose 
	/// methods at the end of the class.
	/// </summary>
	public class AppSettings
	{
		/// <summary>
		/// Reads the specified user-specified setting key from persistence.
		/// </summary>
		/// <returns>The specified setting is returned.</returns>
		/// <param name="strKey">
		/// Required.  Key of the setting to read.
		/// </param>
		/// <param name="bDefault">
		/// Required.  Default value that will be returned if the specified 
		/// setting is not present in persistence.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional.  Pass false to read from local persistence instead of the
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static bool Get(string strKey, bool bDefault, bool bSharedLocal = true)
		{
			// Every typed Get and Set here forwards to the same IStorageSettings instance, so one
			// key read with a different type overload than it was written with is handled by that
			// implementation, not here.
			return AppSettings.m_oStorageSettings.Get(strKey, bDefault, bSharedLocal);
		}

		/// <summary>
		/// Writes the specified user-specified setting key to persistence.
		/// </summary>
		/// <param name="strKey">
		/// Required.  Key of the setting to write.
		/// </param>
		/// <param name="bValue">
		/// Required.  Value that will be persisted for this setting.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to use local persistence instead of the default
		/// storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static void Set(string strKey, bool bValue, bool bSharedLocal = true)
		{
			// The bSharedLocal flag picks the store, so a value written with false is only seen by
			// a Get that also passes false.
			AppSettings.m_oStorageSettings.Set(strKey, bValue, bSharedLocal);
		}

		/// <summary>
		/// Reads the specified user-specified setting key from persistence.
		/// </summary>
		/// <returns>The specified setting is returned.</returns>
		/// <param name="strKey">
		/// Required.  Key of the setting to read.
		/// </param>
		/// <param name="iDefault">
		/// Required.  Default value that will be returned if the specified 
		/// setting is not present in persistence.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional.  Pass false to read from local persistence instead of the
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static int Get(string strKey, int iDefault, bool bSharedLocal = true)
		{
			// The default is returned as given when the key is absent; no range checking is done
			// on stored or default values here.
			return AppSettings.m_oStorageSettings.Get(strKey, iDefault, bSharedLocal);
		}

		/// <summary>
		/// Writes the specified user-specified setting key to persistence.
		/// </summary>
		/// <param name="strKey">
		/// Required.  Key of the setting to write.
		/// </param>
		/// <param name="iValue">
		/// Required.  Value that will be persisted for this setting.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to use local persistence instead of the default
		/// storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static void Set(string strKey, int iValue, bool bSharedLocal = true)
		{
			// Keys are plain strings, so callers keep them consistent, as SecureAppStgs does by
			// using RegKey names converted with ToString.
			AppSettings.m_oStorageSettings.Set(strKey, iValue, bSharedLocal);
		}

		/// <summary>
		/// Reads the specified user-specified setting key from persistence.
		/// </summary>
		/// <returns>The specified setting is returned.</returns>
		/// <param name="strKey">
		/// Required.  Key of the setting to read.
		/// </param>
		/// <param name="lDefault">
		/// Required.  Default value that will be returned if the specified 
		/// setting is not present in persistence.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional.  Pass false to read from local persistence instead of the
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static long Get(string strKey, long lDefault, bool bSharedLocal = true)
		{
			// Long values go through their own overload so they are not narrowed to int on the way
			// to storage.
			return AppSettings.m_oStorageSettings.Get(strKey, lDefault, bSharedLocal);
		}

		/// <summary>
		/// Writes the specified user-specified setting key to persistence.
		/// </summary>
		/// <param name="strKey">
		/// Required.  Key of the setting to write.
		/// </param>
		/// <param name="lValue">
		/// Required.  Value that will be persisted for this setting.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to use local persistence instead of the default
		/// storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static void Set(string strKey, long lValue, bool bSharedLocal = true)
		{
			AppSettings.m_oStorageSettings.Set(strKey, lValue, bSharedLocal);
		}

		/// <summary>
		/// Reads the specified user-specified setting key from persistence.
		/// </summary>
		/// <returns>The specified setting is returned.</returns>
		/// <param name="strKey">
		/// Required.  Key of the setting to read.
		/// </param>
		/// <param name="oDefault">
		/// Required.  Default value that will be returned if the specified 
		/// setting is not present in persistence.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional.  Pass false to read from local persistence instead of the
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static Guid Get(string strKey, Guid oDefault, bool bSharedLocal = true)
		{
			// Guid settings such as the frequency units and language defaults are read through
			// this overload with a Guid default.
			return AppSettings.m_oStorageSettings.Get(strKey, oDefault, bSharedLocal);
		}

		/// <summary>
		/// Writes the specified user-specified setting key to persistence.
		/// </summary>
		/// <param name="strKey">
		/// Required.  Key of the setting to write.
		/// </param>
		/// <param name="oValue">
		/// Required.  Value that will be persisted for this setting.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to use local persistence instead of the default
		/// storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static void Set(string strKey, Guid oValue, bool bSharedLocal = true)
		{
			AppSettings.m_oStorageSettings.Set(strKey, oValue, bSharedLocal);
		}

		/// <summary>
		/// Reads the specified user-specified setting key from persistence.
		/// </summary>
		/// <returns>The specified setting is returned.</returns>
		/// <param name="strKey">
		/// Required.  Key of the setting to read.
		/// </param>
		/// <param name="strDefault">
		/// Required.  Default value that will be returned if the specified 
		/// setting is not present in persistence.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional.  Pass false to read from local persistence instead of the
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static string Get(string strKey, string strDefault, bool bSharedLocal = true)
		{
			// A null default can be passed and is handed on unchanged to the storage
			// implementation.
			return AppSettings.m_oStorageSettings.Get(strKey, strDefault, bSharedLocal);
		}

		/// <summary>
		/// Writes the specified user-specified setting key to persistence.
		/// </summary>
		/// <param name="strKey">
		/// Required.  Key of the setting to write.
		/// </param>
		/// <param name="strValue">
		/// Required.  Value that will be persisted for this setting.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to use local persistence instead of the default
		/// storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static void Set(string strKey, string strValue, bool bSharedLocal = true)
		{
			// Strings longer than one secure item belong in SetSecureAsync with bLargeData set,
			// not in this plain store.
			AppSettings.m_oStorageSettings.Set(strKey, strValue, bSharedLocal);
		}

		/// <summary>
		/// Removes the specified user-specified setting key from persistence.
		/// </summary>
		/// <param name="strKey">
		/// Required.  Key of the setting to remove.
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to remove from local persistence instead of the 
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static void Remove(string strKey, bool bSharedLocal = true)
		{
			// Remove only affects the plain store chosen by bSharedLocal; secure entries need
			// RemoveSecure.
			AppSettings.m_oStorageSettings.Remove(strKey, bSharedLocal);
		}

		/// <summary>
		/// Asynchronously reads the specified user-specified setting key from 
		/// persistence.  If the specified key is not present in persistence, then
		/// value is returned.
		/// </summary>
		/// <returns>
		/// The specified setting is returned.  If the specified key is not 
		/// present in persistence, then value is returned.
		/// </returns>
		/// <param name="strKey">
		/// Required.  Key of the setting to read.
		/// </param>
		/// <param name="bLargeData">
		/// Optional. Pass true to read a string that contains more characters than
		/// will fit on iOS in a single secure item. Pass false (default) to read 
		/// a string that contains as many characters as will fit on iOS in a 
		/// single secure item (eg. 256 characters). 
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to read from local persistence instead of the
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static async Task<string> GetSecureAsync(string strKey, bool bLargeData = false, bool bSharedLocal = true)
		{
			// The bLargeData flag must match the value used when the key was written, because the
			// flag selects how the value is split and read back.
			return await AppSettings.m_oStorageSettings.GetSecureAsync(strKey, bLargeData, bSharedLocal);
		}

		/// <summary>
		/// Asynchronously writes the specified user-specified setting key to persistence.
		/// </summary>
		/// <param name="strKey">
		/// Required.  Key of the setting to write.
		/// </param>
		/// <param name="strValue">
		/// Required.  Value that will be persisted for this setting.
		/// </param>
		/// <param name="bLargeData">
		/// Optional. Pass true to write a string that contains more characters than
		/// will fit on iOS in a single secure item. Pass false (default) to write
		/// a string that contains as many characters as will fit on iOS in a
		/// single secure item (eg. 256 characters).
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to read from local persistence instead of the
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static async Task SetSecureAsync(string strKey, string strValue,
			bool bLargeData= false, bool bSharedLocal = true)
		{
			// Awaited so callers such as the SecureAppStgs setters finish the write before they
			// continue.
			await AppSettings.m_oStorageSettings.SetSecureAsync(strKey, strValue,
				bLargeData, bSharedLocal);
		}

		/// <summary>
		/// Removes the specified user-specified setting key from persistence.
		/// </summary>
		/// <returns>
		/// true is returned to indicate that the specified setting was present
		/// in persistence and was removed. If the specified key is not present 
		/// in persistence, then false is returned.
		/// </returns>
		/// <param name="strKey">
		/// Required.  Key of the setting to remove.
		/// </param>
		/// <param name="bLargeData">
		/// Optional. Pass true to write a string that contains more characters than
		/// will fit on iOS in a single secure item. Pass false (default) to write
		/// a string that contains as many characters as will fit on iOS in a
		/// single secure item (eg. 256 characters).
		/// </param>
		/// <param name="bSharedLocal">
		/// Optional. Pass false to read from local persistence instead of the
		/// default storage (<see cref="StgsStorage"/>). 
		/// </param>
		public static bool RemoveSecure(string strKey, bool bLargeData = false, bool bSharedLocal = true)
		{
			// This call is synchronous even though the secure read and write are asynchronous; it
			// reports whether the key existed.
			return AppSettings.m_oStorageSettings.RemoveSecure(strKey, bLargeData, bSharedLocal);
		}

		/// <summary>
		/// The IStorageSettings interface for platform-independent storage of 
		/// local persistence.
		/// </summary>
		private static IStorageSettings m_oStorageSettings = DependencyService.Get<IStorageSettings>();
	}
}
