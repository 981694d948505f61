using System;
using System.Threading.Tasks;

using static TeltaNor.Constant;

namespace TeltaNor
{
	/// <summary>
	/// Handles those settings that are stored on the device and never read directly
	/// from the device's file system storage.
	/// 
	/// Typically used when the device is in charge of what gets uploaded or downloaded.
	/// </summary>
	public static class SecureAppStgs
	{
		/// <summary>
		/// Removes the database password of the routes being offered to the user
		/// for this session.  App shares this one with the WebServicePassword.
		/// </summary>
		static public bool RemoveWebServicePassword()
		{
			// No bLargeData is passed, so this uses the default of false, which is the same value
			// the password getter and setter use.
			return AppSettings.RemoveSecure(RegKey.WebServicePassword.ToString());
		}

		/// <summary>
		/// Returns the database user password.
		/// </summary>
		static public async Task<String> GetWebServicePassword()
		{
			// Starts from the built-in default so that a key that was never stored, or was
			// removed, still gives a string result.
			var strWebServicePassword = Default.WebServicePassword;

			// Null means the key is absent. An empty stored string is kept, but the setter never
			// stores one because it removes the key instead.
			var strActualWebServicePassword = await AppSettings.GetSecureAsync(RegKey.WebServicePassword.ToString(), false);
			if (strActualWebServicePassword != null)
			{
				strWebServicePassword = strActualWebServicePassword;
			}

			return strWebServicePassword;
		}

		/// <summary>
		/// Sets the database user password.  App shares this one with the
		/// web service.
		/// </summary>
		/// <param name="strWebServicePassword">
		/// Pass a new WebServicePassword value to update persisted storage.
		/// </param>
		static public async Task SetWebServicePassword(String strWebServicePassword)
		{
			// Remove the setting from persistence
			if (String.IsNullOrEmpty(strWebServicePassword))
			{
				// An empty or null password deletes the key rather than storing an empty value, so
				// a later get falls back to the default. The result of the removal is ignored.
				SecureAppStgs.RemoveWebServicePassword();
			}
			else
			{
				await AppSettings.SetSecureAsync(RegKey.WebServicePassword.ToString(), strWebServicePassword);
			}
		}

		/// <summary>
		/// Removes the identifier of the database user of the routes being offered to the user
		/// for this session.  Application shares this one with the WebServiceLogin.
		/// </summary>
		static public bool RemoveWebServiceLogin()
		{
			// Passes false explicitly to match GetWebServiceLogin and SetWebServiceLogin.
			return AppSettings.RemoveSecure(RegKey.WebServiceLogin.ToString(), false);
		}

		/// <summary>
		/// Returns the database user identifier.  Used for web service login.
		/// </summary>
		static public async Task<String> GetWebServiceLogin()
		{
			// The default value is used only when secure storage holds no login.
			var strWebServiceLogin = Default.WebServiceLogin;

			var strActualWebServiceLogin = await AppSettings.GetSecureAsync(RegKey.WebServiceLogin.ToString(), false);
			if (strActualWebServiceLogin != null)
			{
				strWebServiceLogin = strActualWebServiceLogin;
			}

			return strWebServiceLogin;
		}

		/// <summary>
		/// Sets the database user identifier.  Application shares this one with the
		/// web service.
		/// </summary>
		/// <param name="strWebServiceLogin">
		/// Pass a new WebServiceLogin value to update persisted storage.
		/// </param>
		static public async Task SetWebServiceLogin(String strWebServiceLogin)
		{
			// Remove the setting from persistence
			if (String.IsNullOrEmpty(strWebServiceLogin))
			{
				// Clearing the login removes the key, so the getter then returns the default.
				SecureAppStgs.RemoveWebServiceLogin();
			}
			else
			{
				await AppSettings.SetSecureAsync(RegKey.WebServiceLogin.ToString(), strWebServiceLogin, false);
			}
		}

		/// <summary>
		/// Removes the domain to which routes are offered to the mobile user for this session.
		/// </summary>
		static public bool RemoveWebServiceDomain()
		{
			// Relies on the default bLargeData of false, which is the same as the explicit false
			// in the domain getter and setter.
			return AppSettings.RemoveSecure(RegKey.WebServiceDomain.ToString());
		}

		/// <summary>
		/// Returns the user domain to which the mobile user is allowed to have access on the server
		/// for this session.
		/// </summary>
		static public async Task<String> GetWebServiceDomain()
		{
			var strWebServiceDomain = Default.WebServiceDomain;

			// A null result means no domain was stored, and the default is kept.
			var strActualWebServiceDomain = await AppSettings.GetSecureAsync(RegKey.WebServiceDomain.ToString(), false);
			if (strActualWebServiceDomain != null)
			{
				strWebServiceDomain = strActualWebServiceDomain;
			}

			return strWebServiceDomain;
		}

		/// <summary>
		/// Sets the WINNT domain to which the mobile user is allowed to have access on the server.
		/// Typically only needed if a LAN network is in use where the server has no public IP address.
		/// </summary>
		/// <param name="strWebServiceDomain">
		/// Pass a new WebServiceDomain value to update persisted storage.
		/// </param>
		static public async Task SetWebServiceDomain(String strWebServiceDomain)
		{
			// Remove the setting from persistence
			if (String.IsNullOrEmpty(strWebServiceDomain))
			{
				// Removal here runs synchronously, while storing a domain is awaited.
				SecureAppStgs.RemoveWebServiceDomain();
			}
			else
			{
				await AppSettings.SetSecureAsync(RegKey.WebServiceDomain.ToString(), strWebServiceDomain, false);
			}
		}

		/// <summary>
		/// Unsets the list of technicians, to which the current user has access, for the current
		/// route.
		/// </summary>
		static public bool RemoveMobileUsers()
		{
			// The technician list is stored with bLargeData set to true, because it can be longer
			// than a single secure item, so removal must use the same flag.
			return AppSettings.RemoveSecure(RegKey.MobileUsers.ToString(), true);
		}

		/// <summary>
		/// Returns the list of alias to full name associations of available technicians, to which the
		/// current user has access, for the current route.
		/// </summary>
		static public async Task<String> GetMobileUsers()
		{
			var strMobileUsers = Default.MobileUsers;

			// Reads with bLargeData set to true, the same flag SetMobileUsers uses. Reading with
			// false would not find the stored list in its split form.
			var strActualMobileUsers = await AppSettings.GetSecureAsync(RegKey.MobileUsers.ToString(), true);
			if (strActualMobileUsers != null)
			{
				strMobileUsers = strActualMobileUsers;
			}

			return strMobileUsers;
		}

		/// <summary>
		/// Sets or updates the alias to full name associations of available technicians.
		/// </summary>
		/// <param name="strMobileUsers">
		/// Pass descriptions of technicians in the form of alias tab fullname newline 
		/// repeated as required.
		/// </param>
		static public async Task SetMobileUsers(String strMobileUsers)
		{
			// Remove the setting from persistence
			if (String.IsNullOrEmpty(strMobileUsers))
			{
				// An empty list removes the key instead of storing an empty string.
				SecureAppStgs.RemoveMobileUsers();
			}
			else
			{
				// The value is alias, then a tab, then the full name, with one technician per
				// line.
				await AppSettings.SetSecureAsync(RegKey.MobileUsers.ToString(), strMobileUsers, true);
			}
		}

		/// <summary>
		/// Unsets the list of technicians, to which the current user has access, for the current
		/// route.  This setting contains alias, full names, KeyID, and Password columns.
		/// </summary>
		static public bool RemoveMobileUsersEx()
		{
			// Uses the same large-data flag as the Ex getter and setter.
			return AppSettings.RemoveSecure(RegKey.MobileUsersEx.ToString(), true);
		}

		/// <summary>
		/// Returns the list of alias to full name associations of available technicians, to which the
		/// current user has access, for the current route.  This setting includes the full names,
		/// KeyID, and Password columns.  The full names column are inverted relative to 
		/// <see cref="SecureAppStgs.GetMobileUsers"/>.
		/// </summary>
		static public async Task<String> GetMobileUsersEx()
		{
			var strMobileUsers = Default.MobileUsersEx;

			// Large-data read. Each row has four tab-separated columns, and the full-name column
			// is inverted compared with GetMobileUsers.
			var strActualMobileUsers = await AppSettings.GetSecureAsync(RegKey.MobileUsersEx.ToString(), true);
			if (strActualMobileUsers != null)
			{
				strMobileUsers = strActualMobileUsers;
			}

			return strMobileUsers;
		}

		/// <summary>
		/// Sets or updates the alias to full name associations of available technicians.
		/// This setting includes the full names, KeyID, and Password columns.
		/// The full names column are inverted relative to <see cref="SecureAppStgs.SetMobileUsers"/>.
		/// </summary>
		/// <param name="strMobileUsers">
		/// Pass descriptions of technicians in the form of alias tab fullname newline 
		/// repeated as required, then tab the KeyID, then tab the Password -> total of 
		/// 4 columns wide.
		/// </param>
		static public async Task SetMobileUsersEx(String strMobileUsers)
		{
			// Remove the setting from persistence
			if (String.IsNullOrEmpty(strMobileUsers))
			{
				// An empty list removes the key instead of storing an empty string.
				SecureAppStgs.RemoveMobileUsersEx();
			}
			else
			{
				// Stored as large data because four columns per technician can be longer than a
				// single secure item.
				await AppSettings.SetSecureAsync(RegKey.MobileUsersEx.ToString(), strMobileUsers, true);
			}
		}

		/// <summary>
		/// Unsets KeyID, Alias, FullName, the splitscreen settings option of selected user.
		/// </summary>
		static public bool RemoveSyncMobileUserEx()
		{
			return AppSettings.RemoveSecure(RegKey.SyncMobileUserEx.ToString(), true);
		}

		/// <summary>
		/// Returns the selected KeyID, Alias, Full names, the splitscreen settings option of the
		/// selected user.
		/// </summary>
		static public async Task<String> GetSyncMobileUserEx()
		{
			var strUsers = Default.SyncMobileUserEx;

			// Large-data read that matches SetSyncMobileUserEx.
			var strActualMobileUsers = await AppSettings.GetSecureAsync(RegKey.SyncMobileUserEx.ToString(), true);
			if (strActualMobileUsers != null)
			{
				strUsers = strActualMobileUsers;
			}

			return strUsers;
		}

		/// <summary>
		/// Stores the information recorded for the user selected during sync.
		/// </summary>
		/// <param name="strUsersEx">
		/// Enter the selected user sync info in the form of an identifier formatted as a UUID
		/// followed by an alias name, followed by a tab, followed by a full name, followed
		/// by a tab, followed by the app setting values for username, password that were
		/// selected during a previous sync, where the values do not need to necessarily match
		/// the synced user info below.
		/// </param>
		static public async Task SetSyncMobileUserEx(String strUsersEx)
		{
			// Remove the setting from persistence
			if (String.IsNullOrEmpty(strUsersEx))
			{
				// An empty value clears the record of the user selected during sync.
				SecureAppStgs.RemoveSyncMobileUserEx();
			}
			else
			{
				// Uses the large-data flag, so this key must also be read and removed with true.
				await AppSettings.SetSecureAsync(RegKey.SyncMobileUserEx.ToString(), strUsersEx, true);
			}
		}

		/// <summary>
		/// Clears every secure setting this class manages, each key with its own large-data flag.
		/// The removal results are ignored, so keys that were already absent do not stop the rest.
		/// </summary>
		static public void RemoveAll()
		{
			// Each removal is independent, so their order does not matter.
			RemoveWebServiceLogin();
			RemoveWebServicePassword();
			RemoveWebServiceDomain();
			RemoveMobileUsers();
			RemoveMobileUsersEx();
			RemoveSyncMobileUserEx();
		}
	}
}
