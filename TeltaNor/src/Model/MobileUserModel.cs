/*
 * Keeps the app's list of mobile user accounts in memory, moves it to and from secure storage as
 * JSON, and merges it with the list stored after a server sync. LoadMobileUserListEx and
 * LoadSyncMobileUserListEx fill MobileUserListEx and SyncMobileUserListEx from storage. Recompose
 * merges the second list into the first and rejects the result when two users produce the same
 * ordering key; SaveExCollection writes an edited list back. Editing screens work on copies handed
 * out by LoadExCollection, SelectAllUsers and UnselectAllUsers, while CommitUserExMod,
 * DeleteUserEx and OnToggleUserEx change the shared list directly by primary key. A duplicate key
 * in a map built from OrderKey is what signals a name clash throughout.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

using Newtonsoft.Json;

using TeltaNor.BRALEFENDataClient;
using TeltaNor.Resources.RESX;

namespace TeltaNor.Model
{
    public class MobileUserModel
    {
        /// <summary>
        /// Working list that the other members read and edit. LoadMobileUserListEx can assign a new
        /// list instance to this property, so read the property each time rather than keeping an
        /// earlier reference to the list.
        /// </summary>
        public List<MobileUserEx> MobileUserListEx { get; private set; } = new List<MobileUserEx>();
        /// <summary>
        /// Users as stored after the last sync, filled by LoadSyncMobileUserListEx; Recompose
        /// treats its selected entries as the server's view of which users exist.
        /// </summary>
        public List<MobileUserEx> SyncMobileUserListEx { get; private set; } = new List<MobileUserEx>();
        /// <summary>
        /// Stays null until PopulateMobileUserMapEx finds at least one selected user; that method
        /// sets it back to null before every rebuild.
        /// </summary>
        public Dictionary<string, MobileUserEx> MobileUserSortedMapEx { get; private set; }

        /// <summary>
        /// Used by GetMobileUsers to fetch the account list from the server.
        /// </summary>
        readonly BRALEFENDataClient.BRALEFENDataClient m_oDataClient = new BRALEFENDataClient.BRALEFENDataClient();

        /// <summary>
        /// Scans the whole list without stopping, so if two entries share a primary key the later
        /// one is returned; returns null when none matches.
        /// </summary>
        public MobileUserEx GetUserEx(Guid gUser)
        {
            MobileUserEx oUser = null;
            foreach (MobileUserEx oUserEx in MobileUserListEx)
            {
                if(oUserEx.PK.Equals(gUser))
                {
                    oUser = oUserEx;
                }
            }
            return oUser;
        }

        /// <summary>
        /// Persists MobileUserListEx by converting each user to MobileUserJsonBridge and storing
        /// the JSON array through SetMobileUsersEx, which LoadMobileUserListEx reads back with
        /// GetMobileUsersEx. Any exception is logged and swallowed, so callers get no signal that
        /// the write did not happen.
        /// </summary>
        async Task SaveMobileUserListEx()
        {
            try
            {
                App.Logger.Trace(string.Format("MobileUserModel::SaveMobileUserListEx.\nNumber: {0}", MobileUserListEx.Count));

                List<MobileUserJsonBridge> oMobileUsersJsonMobileUserBridge = new List<MobileUserJsonBridge>();
                foreach (MobileUserEx oUser in MobileUserListEx)
                {
                    oMobileUsersJsonMobileUserBridge.Add(new MobileUserJsonBridge(oUser));
                }
                string strJson = JsonConvert.SerializeObject(oMobileUsersJsonMobileUserBridge);
                if (strJson != null)
                {
                    App.Logger.Trace(string.Format("MobileUserModel::SaveMobileUserListEx.\nUsers: {0}", oMobileUsersJsonMobileUserBridge.Count));
                    await SecureAppStgs.SetMobileUsersEx(strJson);
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Loads the list of Active Directory (AD) users as previously stored in Storage.
        /// This call is made at starting the app (to load the list of users).
        /// </summary>
        /// <returns>True if task succeeds.</returns>
        public async Task<bool> LoadMobileUserListEx(bool bRestorePrevious)
        {
            // Holds the version 1.x account list read during migration; stays default when
            // bRestorePrevious is false.
            string strPrevMobileUsers = default;
            bool bLoaded = false;
            try
            {
                // Cleared first, so a null stored value or a deserialization that throws leaves
                // the list empty.
                MobileUserListEx.Clear();
                string strMobileUsersEx = await SecureAppStgs.GetMobileUsersEx();
                // A null value means nothing could be read, and the method returns false; an empty
                // string counts as a successful load of zero users, and that is the only case
                // where the 1.x migration is tried.
                if(strMobileUsersEx != null)
                {
                    App.Logger.Trace(string.Format("MobileUserModel::LoadMobileUserListEx.\nUsers length: {0}", strMobileUsersEx.Length));
                    if(string.IsNullOrEmpty(strMobileUsersEx))
                    {
                        App.Logger.Trace(string.Format("MobileUserModel::LoadMobileUserListEx.\nNo mobile users.", Array.Empty<object>()));

                        // find version 1.x user list and migrate to 2.x
                        bool bPrevMobileUsersNotEmpty = bRestorePrevious;
                        // Migration runs only when requested, the old list exists and is
                        // non-empty, and a sync list is stored but empty; any other combination
                        // leaves the list empty and still returns true.
                        if (bPrevMobileUsersNotEmpty)
                        {
                            strPrevMobileUsers = await SecureAppStgs.GetMobileUsers();
                            bPrevMobileUsersNotEmpty = strPrevMobileUsers != null;
                        }
                        if(bPrevMobileUsersNotEmpty)
                        {
                            App.Logger.Trace(string.Format("MobileUserModel::LoadMobileUserListEx.\nAttempt to restore previous users, length: {0}", strPrevMobileUsers.Length));
                            if (!string.IsNullOrEmpty(strPrevMobileUsers))
                            {
                                string strSyncMobileUsersEx = await SecureAppStgs.GetSyncMobileUserEx();
                                if (strSyncMobileUsersEx != null)
                                {
                                    if (string.IsNullOrEmpty(strSyncMobileUsersEx))
                                    {
                                        App.Logger.Trace(string.Format("MobileUserModel::LoadMobileUserListEx.\nNo sync mobile users found. Continue restoring.", Array.Empty<object>()));

                                        // Old accounts are read as the web service's
                                        // MobileUserAcct type, and each becomes a MobileUserEx
                                        // with IsSelected set, so every migrated user starts out
                                        // selected.
                                        List<RalreTec.BRALEFENWebServiceDataTypes.MobileUserAcct> oMobileUsersFromV104 = JsonConvert.DeserializeObject<List<RalreTec.BRALEFENWebServiceDataTypes.MobileUserAcct>>(strPrevMobileUsers);
                                        if (oMobileUsersFromV104 != null)
                                        {
                                            App.Logger.Trace(string.Format("MobileUserModel::LoadMobileUserListEx.\nPrevious users number: {0}", oMobileUsersFromV104.Count));

                                            bool bHasMobileAdmin = false;
                                            List<MobileUserJsonBridge> oMobileUsersJSonMobileUserBridge = new List<MobileUserJsonBridge>();
                                            foreach (RalreTec.BRALEFENWebServiceDataTypes.MobileUserAcct oMobileUser in oMobileUsersFromV104)
                                            {
                                                MobileUserEx oMobileUserEx = new MobileUserEx
                                                {
                                                    PK = oMobileUser.PK,
                                                    UserName = oMobileUser.UserName,
                                                    Pin = oMobileUser.Pin,
                                                    MobileAdmin = oMobileUser.MobileAdmin,
                                                    IsSelected = true
                                                };
                                                MobileUserListEx.Add(oMobileUserEx);
                                                // Records whether at least one migrated user is a
                                                // mobile admin; only then is the migrated list
                                                // written to storage.
                                                bHasMobileAdmin = bHasMobileAdmin || oMobileUserEx.MobileAdmin;
                                                oMobileUsersJSonMobileUserBridge.Add(new MobileUserJsonBridge(oMobileUserEx));
                                            }

                                            string strRestoredUsers = JsonConvert.SerializeObject(oMobileUsersJSonMobileUserBridge);
                                            if (strRestoredUsers != null && !string.IsNullOrEmpty(strRestoredUsers))
                                            {
                                                // Without an admin the migrated users stay in memory
                                                // but nothing is written, while the 1.x list is
                                                // still removed below.
                                                if (bHasMobileAdmin)
                                                {
                                                    App.Logger.Trace(string.Format("MobileUserModel::LoadMobileUserListEx.\nRestored users number: {0}", MobileUserListEx.Count));
                                                    // The migrated list is written as both the sync list
                                                    // and the main list, so a later
                                                    // LoadSyncMobileUserListEx followed by Recompose
                                                    // starts from the same users.
                                                    await SecureAppStgs.SetSyncMobileUserEx(strRestoredUsers);
                                                    await SecureAppStgs.SetMobileUsersEx(strRestoredUsers);
                                                }
                                                SecureAppStgs.RemoveMobileUsers();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A stored string containing the property name UserName_NoDomain is read
                        // straight into MobileUserEx objects, and the result replaces the list
                        // instance. Any other string is read as MobileUserJsonBridge entries, each
                        // converted and added to the cleared list.
                        if (strMobileUsersEx.IndexOf("UserName_NoDomain") > 0)
                        {
                            /* format supported from version 2.0.x (beta) to 2.1.0 (RC1) */
                            MobileUserListEx = JsonConvert.DeserializeObject<List<MobileUserEx>>(strMobileUsersEx);
                        }
                        else
                        {
                            List <MobileUserJsonBridge> oMobileUsersJsonMobileUserBridge = JsonConvert.DeserializeObject<List<MobileUserJsonBridge>>(strMobileUsersEx);
                            foreach (MobileUserJsonBridge oUser in oMobileUsersJsonMobileUserBridge)
                            {
                                MobileUserListEx.Add(new MobileUserEx(oUser));
                            }
                        }
                    }
                    // Reached for any non-null stored value that parses, including the empty and
                    // migration paths, whatever number of users was loaded.
                    bLoaded = true;
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
            App.Logger.Trace(string.Format("MobileUserModel::LoadMobileUserListEx.\nResult: {0} Number: {1}", bLoaded.ToString(), MobileUserListEx.Count));
            return bLoaded;
        }

        /// <summary>
        /// Loads the list of Active Directory (AD) users as previously stored in Storage.
        /// This call is made right after syncing with TeltaNorServer (so the list of users will be refreshed).
        /// </summary>
        /// <returns>True if task succeeds.</returns>
        public async Task<bool> LoadSyncMobileUserListEx()
        {
            bool bLoaded = false;
            try
            {
                // Uses the same format detection as LoadMobileUserListEx but has no migration. A
                // null value gives false, an empty string gives true with no users, and a
                // deserialization that throws is logged and gives false with the list left empty.
                SyncMobileUserListEx.Clear();
                string strMobileUsersEx = await SecureAppStgs.GetSyncMobileUserEx();
                if (strMobileUsersEx != null)
                {
                    App.Logger.Trace(string.Format("MobileUserModel::LoadSyncMobileUserListEx.\nUsers length: {0}", strMobileUsersEx.Length));
                    if(!string.IsNullOrEmpty(strMobileUsersEx))
                    {
                        if (strMobileUsersEx.IndexOf("UserName_NoDomain") > 0)
                        {
                            /* format supported from version 2.0.x (beta) to 2.1.0 (RC1) */
                            SyncMobileUserListEx = JsonConvert.DeserializeObject<List<MobileUserEx>>(strMobileUsersEx);
                        }
                        else
                        {
                            List<MobileUserJsonBridge> oSyncMobileUserJsonBridge = JsonConvert.DeserializeObject<List<MobileUserJsonBridge>>(strMobileUsersEx);
                            foreach (MobileUserJsonBridge oUser in oSyncMobileUserJsonBridge)
                            {
                                SyncMobileUserListEx.Add(new MobileUserEx(oUser));
                            }
                        }
                    }
                    bLoaded = true;
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
            App.Logger.Trace(string.Format("MobileUserModel::LoadSyncMobileUserListEx.\nResult: {0} Number: {1}", bLoaded.ToString(), SyncMobileUserListEx.Count));
            return bLoaded;
        }

        /// <summary>
        /// True as soon as one user in MobileUserListEx is selected; false for an empty list.
        /// </summary>
        public bool HasSelectedUsers()
        {
            bool bHasSelectedUsers = false;

            foreach(MobileUserEx oMobileUser in MobileUserListEx)
            {
                if(oMobileUser.IsSelected)
                {
                    bHasSelectedUsers = true;
                    break;
                }
            }
            return bHasSelectedUsers;
        }

        /// <summary>
        /// Recomposes the list of Active Directory (AD) users by merging the list previously loaded
        /// with the list loaded after a sync with TeltaNorServer.
        /// Method updates the list of AD users as stored in Storage when the task succeeds.
        /// </summary>
        /// <returns>True if unique user names found in the list, false if non-unique user names found in the list.</returns>
        public bool Recompose(ref string strErrorMsg)
        {
            bool bAreUnique = true;

            App.Logger.Trace(string.Format("MobileUserModel::Recompose, pre handle.\nDownloaded: {0} Synced: {1}", MobileUserListEx.Count, SyncMobileUserListEx.Count));

            // New MobileUserEx instances are built from each user so the list can be restored if
            // the merge creates duplicate names. This matters because the loop below writes to the
            // existing user objects in place.
            List<MobileUserEx> oPrevMobileUserListEx = new List<MobileUserEx>();
            oPrevMobileUserListEx.AddRange(MobileUserListEx.Select(oUser => new MobileUserEx(oUser)));

            // Iterates over a ToList snapshot so that Remove on the live list does not break the
            // enumeration. Local users are left untouched. Every other user must have a selected
            // sync entry with the same PK, which refreshes its admin flag, trimmed name and PIN;
            // otherwise it is removed. A sync entry with a matching PK but IsSelected false counts
            // as no match, so that user is removed too.
            foreach (MobileUserEx oDownloadedMobleUserEx in MobileUserListEx.ToList<MobileUserEx>())
            {
                if(!oDownloadedMobleUserEx.IsLocal)
                {
                    bool bFound = false;
                    foreach (MobileUserEx oSyncMobileUserEx in SyncMobileUserListEx)
                    {
                        if (oDownloadedMobleUserEx.PK.Equals(oSyncMobileUserEx.PK))
                        {
                            if(oSyncMobileUserEx.IsSelected)
                            {
                                oDownloadedMobleUserEx.MobileAdmin = oSyncMobileUserEx.MobileAdmin;
                                oDownloadedMobleUserEx.UserName = oSyncMobileUserEx.UserName.Trim();
                                oDownloadedMobleUserEx.Pin = oSyncMobileUserEx.Pin;
                                App.Logger.Trace(string.Format("MobileUserModel::Recompose.\nUpdate user: {0}", oDownloadedMobleUserEx.UserName));
                                bFound = true;
                                break;
                            }
                        }
                    }
                    if(!bFound)
                    {
                        MobileUserListEx.Remove(oDownloadedMobleUserEx);
                        App.Logger.Trace(string.Format("MobileUserModel::Recompose.\nRemove user: {0}", oDownloadedMobleUserEx.UserName));
                    }
                }
            }

            // Here we add users from "SyncMobileUserListEx"; users that are not part of the Download List 
            foreach (MobileUserEx oSyncMobileUserEx in SyncMobileUserListEx)
            {
                // Only selected sync users are added, and they join with IsSelected false, so a
                // newly synced user stays unselected until someone selects it. Example: with sync
                // users A (selected) and B (not selected) and a list holding only local user L, A
                // is added unselected and B is ignored, giving L and A.
                if (oSyncMobileUserEx.IsSelected)
                {
                    bool bFound = false;
                    foreach (MobileUserEx oDownloadedMobileUserEx in MobileUserListEx)
                    {
                        if (oSyncMobileUserEx.PK.Equals(oDownloadedMobileUserEx.PK))
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        MobileUserEx oMobileUserEx = new MobileUserEx(oSyncMobileUserEx)
                        {
                            IsSelected = false
                        };
                        App.Logger.Trace(string.Format("MobileUserModel::Recompose.\nAdd user: {0}", oMobileUserEx.UserName));
                        MobileUserListEx.Add(oMobileUserEx);
                    }
                }
            }

            // Serialization here feeds only the trace output; Recompose itself makes no storage
            // call.
            List<MobileUserJsonBridge> oMobileUsersJsonMobileUserBridge = new List<MobileUserJsonBridge>();
            foreach (MobileUserEx oUser in MobileUserListEx)
            {
                oMobileUsersJsonMobileUserBridge.Add(new MobileUserJsonBridge(oUser));
            }
            string strJson = JsonConvert.SerializeObject(oMobileUsersJsonMobileUserBridge);
            if (strJson != null)
            {
                App.Logger.Trace(string.Format("MobileUserModel::Recompose, pre verify.\nUsers: {0}", oMobileUsersJsonMobileUserBridge.Count));
                App.Logger.Trace(string.Format("MobileUserModel::Recompose, pre verify.\nResult: {0} Number: {1}", bAreUnique.ToString(), MobileUserListEx.Count));
            }

            string strHeader = null;
            // With no edit model, the check rebuilds the ordering-key map from the merged list. On
            // a duplicate it returns false and puts the colliding key in strErrorMsg, while
            // strHeader stays null.
            bAreUnique = _VerifyUniqueUserName(null, ref strHeader, ref strErrorMsg);
            if (!bAreUnique)
            {
                // revert to original state
                MobileUserListEx.Clear();
                // Puts back the copies taken at the start, so user objects that were held
                // elsewhere from before the merge are no longer in the list.
                MobileUserListEx.AddRange(oPrevMobileUserListEx);
            }


            App.Logger.Trace(string.Format("MobileUserModel::Recompose, post verify.\nResult: {0} Number: {1}", bAreUnique.ToString(), MobileUserListEx.Count));

            return bAreUnique;
        }

        /// <summary>
        /// Populates a sorted map (dictionary) of Active Directory (AD) users.
        /// The sorted map is used for displaying a sorted list of users to select for downloading routes.
        /// </summary>
        public void PopulateMobileUserMapEx()
        {
            // Keeps the last key tried so the catch block can name it in the name-in-use message.
            string strUserName = string.Empty;
            try
            {
                // Serialization here feeds only the user-count trace.
                List<MobileUserJsonBridge> oMobileUsersJsonMobileUserBridge = new List<MobileUserJsonBridge>();
                foreach (MobileUserEx oUser in MobileUserListEx)
                {
                    oMobileUsersJsonMobileUserBridge.Add(new MobileUserJsonBridge(oUser));
                }
                string strJson = JsonConvert.SerializeObject(oMobileUsersJsonMobileUserBridge);
                if (strJson != null)
                {
                    App.Logger.Trace(string.Format("MobileUserModel::PopulateMobileUserMapEx\nUsers: {0}", oMobileUsersJsonMobileUserBridge.Count));
                }

                // The old map is dropped before rebuilding, so it remains null when no user is
                // selected or when a duplicate key stops the build.
                if (MobileUserSortedMapEx != null)
                {
                    MobileUserSortedMapEx.Clear();
                    MobileUserSortedMapEx = null;
                }

                if(HasSelectedUsers())
                {
                    Dictionary<string, MobileUserEx> oUnsortedMobileUserMap = new Dictionary<string, MobileUserEx>();
                    List<string> oUserNameList = new List<string>();
                    foreach (MobileUserEx oUser in MobileUserListEx)
                    {
                        if(oUser.IsSelected)
                        {
                            // Only selected users are keyed. Dictionary.Add throws
                            // ArgumentException when two selected users give the same ordering
                            // key, for example 'CORP\jdoe' twice, and the catch then logs that
                            // key. The default string comparer is ordinal, so 'CORP\jdoe' and
                            // 'corp\jdoe' are different keys.
                            strUserName = OrderKey(oUser.UserName);
                            oUnsortedMobileUserMap.Add(strUserName, oUser);
                            oUserNameList.Add(strUserName);
                        }
                    }
                    /* From MSDN doc for 'List<T>.Sort' method:
                     Comparer<T>.Default must be able to provide a comparer implementation for type 'T'.
                    System.String is the underlying class type for the 'string' alias and the package provides a comparer for System.String because String implements IComparable<String>. */
                    if (oUserNameList.Count > 1)
                    {
                        // Comparer<string>.Default compares with the current culture, so the order
                        // follows culture rules rather than raw character codes.
                        oUserNameList.Sort();
                    }

                    // The map is created only after every selected user was keyed without a clash,
                    // and its entries go in following the sorted key list.
                    MobileUserSortedMapEx = new Dictionary<string, MobileUserEx>();
                    foreach (string strKey in oUserNameList)
                    {
                        MobileUserSortedMapEx.Add(strKey, oUnsortedMobileUserMap[strKey]);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                App.Logger.Log(string.Format(TeltaNorRes.IDS_EditUserError_NameInUseFmt, strUserName), true);
            }
        }

        /// <summary>
        /// Builds the same ordering-key map as PopulateMobileUserMapEx, but over every user whether
        /// selected or not, and returns it instead of storing it.
        /// </summary>
        Dictionary<string, MobileUserEx> _PopulateMobileUserMapEx()
        {
            Dictionary<string, MobileUserEx> oUnsortedMobileUserMap = new Dictionary<string, MobileUserEx>();
            List<string> oUserNameList = new List<string>();
            string strUserName = string.Empty;
            try
            {
                List<MobileUserJsonBridge> oMobileUsersJsonMobileUserBridge = new List<MobileUserJsonBridge>();
                foreach (MobileUserEx oUser in MobileUserListEx)
                {
                    oMobileUsersJsonMobileUserBridge.Add(new MobileUserJsonBridge(oUser));
                }
                string strJson = JsonConvert.SerializeObject(oMobileUsersJsonMobileUserBridge);
                if (strJson != null)
                {
                    App.Logger.Trace(string.Format("MobileUserModel::_PopulateMobileUserMapEx\nUsers: {0}", oMobileUsersJsonMobileUserBridge.Count));
                }

                foreach (MobileUserEx oUser in MobileUserListEx)
                {
                    strUserName = OrderKey(oUser.UserName);
                    oUnsortedMobileUserMap.Add(strUserName, oUser);
                    oUserNameList.Add(strUserName);
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                App.Logger.Log(string.Format(TeltaNorRes.IDS_EditUserError_NameInUseFmt, strUserName), true);
                // Clearing the name list on a clash makes the method return an empty dictionary,
                // so callers show no users at all rather than a partial list.
                oUserNameList.Clear();
            }
            /* From MSDN doc for 'List<T>.Sort' method:
             Comparer<T>.Default must be able to provide a comparer implementation for type 'T'.
            System.String is the underlying class type for the 'string' alias and the package provides a comparer for System.String because String implements IComparable<String>. */
            if (oUserNameList.Count > 1)
            {
                oUserNameList.Sort();
            }
            Dictionary<string, MobileUserEx> oSortedMobileUserMap = new Dictionary<string, MobileUserEx>();
            foreach (string strKey in oUserNameList)
            {
                oSortedMobileUserMap.Add(strKey, oUnsortedMobileUserMap[strKey]);
            }
            return oSortedMobileUserMap;
        }

        /// <summary>
        /// Moves the part after the last backslash to the front, so sorting groups users by account
        /// name rather than by domain. For example, 'CORP\jdoe' gives 'jdoe\CORP', and 'A\B\jdoe'
        /// splits at the last backslash into 'jdoe\A\B'. A name without a backslash is returned
        /// unchanged, and a null name throws NullReferenceException.
        /// </summary>
        string OrderKey(string strUserName)
        {
            string strOrderKey = string.Empty;
            int iSlashIndex = strUserName.LastIndexOf('\\');
            if (iSlashIndex < 0)
            {
                strOrderKey = strUserName;
            }
            else
            {
                string strDomain = strUserName.Substring(0, iSlashIndex);
                string strAlias = strUserName.Substring(iSlashIndex + 1);
                strOrderKey = string.Format("{0}\\{1}", strAlias, strDomain);
            }
            return strOrderKey;
        }

        /// <summary>
        /// Searches only selected users, ignoring case, in four stages; each later stage runs only
        /// when the earlier ones found nothing. The stages are exact UserName (first match only),
        /// then UserName_NoDomain, then Alias, then a substring test on 'username\alias', and the
        /// last three collect all matches. Returns an empty list when nothing matches.
        /// </summary>
        public List<MobileUserEx> LocateUser(string strCode)
        {
            List<MobileUserEx> oUserExLocated = new List<MobileUserEx>();
            bool bLocated = false;
            // A null code throws here. An empty code reaches the last stage unless an earlier
            // stage matches an empty value, and since every string contains the empty string, that
            // stage then returns all selected users.
            string strUserCode = strCode.ToLower();
            foreach (MobileUserEx oUserEx in MobileUserListEx)
            {
                if (oUserEx.IsSelected)
                {
                    if (oUserEx.UserName.ToLower().Equals(strUserCode))
                    {
                        bLocated = true;
                        oUserExLocated.Add(oUserEx);
                        break;
                    }
                }
            }
            if (!bLocated)
            {
                foreach (MobileUserEx oUserEx in MobileUserListEx)
                {
                    if (oUserEx.IsSelected)
                    {
                        if (oUserEx.UserName_NoDomain.ToLower().Equals(strUserCode))
                        {
                            bLocated = true;
                            oUserExLocated.Add(oUserEx);
                        }
                    }
                }
            }
            if (!bLocated)
            {
                foreach (MobileUserEx oUserEx in MobileUserListEx)
                {
                    if (oUserEx.IsSelected)
                    {
                        if (oUserEx.Alias.ToLower().Equals(strUserCode))
                        {
                            bLocated = true;
                            oUserExLocated.Add(oUserEx);
                        }
                    }
                }
            }

            if (!bLocated)
            {
                foreach (MobileUserEx oUserEx in MobileUserListEx)
                {
                    if (oUserEx.IsSelected)
                    {
                        // Example: code 'doe' against user 'CORP\jdoe' with alias 'jd' builds
                        // 'corp\jdoe\jd', which contains 'doe', so the user is returned.
                        string strUserName = string.Format("{0}\\{1}", oUserEx.UserName.ToLower(), oUserEx.Alias.ToLower());
                        if (strUserName.Contains(strUserCode))
                        {
                            bLocated = true;
                            oUserExLocated.Add(oUserEx);
                        }
                    }
                }
            }
            return oUserExLocated;
        }

        /// <summary>
        /// Replaces the caller's collection with a new one built from _PopulateMobileUserMapEx, so
        /// items come in ordering-key order and a name clash yields an empty collection. Each item
        /// is a new MobileUserEx made from the model's user, so edits in the collection reach
        /// MobileUserListEx only through SaveExCollection or the per-user methods.
        /// </summary>
        void _LoadExCollection(ref ObservableCollection<MobileUserEx> oCollection, bool bChangeAllSelection, bool bSelected = true)
        {
            oCollection = new ObservableCollection<MobileUserEx>();
            foreach (MobileUserEx oUserEx in _PopulateMobileUserMapEx().Values)
            {
                if (bChangeAllSelection)
                {
                    // The map values are the list's own user objects, so this writes IsSelected on
                    // MobileUserListEx immediately, not only on the copies.
                    oUserEx.IsSelected = bSelected;
                }
                oCollection.Add(new MobileUserEx(oUserEx));
            }
        }

        /// <summary>
        /// Loads the list of Active Directory (AD) users into the collection
        /// </summary>
        public void LoadExCollection(ref ObservableCollection<MobileUserEx> oCollection)
        {
            _LoadExCollection(ref oCollection, false);
        }

        public async Task<bool> SaveExCollection(ObservableCollection<MobileUserEx> oCollection)
        {
            // Accepts the collection only if it is empty or holds at least one user who is both
            // selected and a mobile admin. Each iteration overwrites the flag, and the loop stops
            // at the first such user. Example: [admin unselected, plain selected] gives false and
            // nothing changes, while [plain, admin selected] gives true.
            bool bHasMobileAdmin = (oCollection.Count == 0);
            foreach (MobileUserEx oUser in oCollection)
            {
                bHasMobileAdmin = oUser.MobileAdmin && oUser.IsSelected;
                if (bHasMobileAdmin)
                {
                    break;
                }
            }
            if (bHasMobileAdmin)
            {
                // The list now holds the collection's own item objects; it is then saved and the
                // sorted map rebuilt from it. A save that throws is only logged inside
                // SaveMobileUserListEx, so this method still returns true.
                MobileUserListEx.Clear();
                MobileUserListEx.AddRange(oCollection);

                await SaveMobileUserListEx();

                PopulateMobileUserMapEx();
            }
            return bHasMobileAdmin;
        }

        /// <summary>
        /// Set the selection state for all Active Directory (AD) users to 'true'
        /// </summary>
        /// <returns>void.</returns>
        public void SelectAllUsers(ref ObservableCollection<MobileUserEx> oCollection)
        {
            _LoadExCollection(ref oCollection, true, true);
        }

        /// <summary>
        /// Set the selection state for all Active Directory (AD) users to 'false'
        /// </summary>
        /// <returns>void.</returns>
        public void UnselectAllUsers(ref ObservableCollection<MobileUserEx> oCollection)
        {
            _LoadExCollection(ref oCollection, true, false);
        }

        public async Task<bool> GetMobileUsers()
        {
            // Runs the server request on the thread pool and stores the returned Value through
            // SetMobileUsers, the store that LoadMobileUserListEx reads with GetMobileUsers when
            // migrating. If the packet reports no success, its Message is logged; exceptions are
            // logged as well, and both cases return false.
            return await Task.Run(async () => 
            {
                bool bMobileUsersRetrieved = false;
                try
                {
                    StringPacket oMobileUsers = await m_oDataClient.GetMobileUserList(AppReg.SqlServerQueryTimeout);
                    bMobileUsersRetrieved = oMobileUsers.Succeed;
                    if(bMobileUsersRetrieved)
                    {
                        await SecureAppStgs.SetMobileUsers(oMobileUsers.Value);
                    }
                    else
                    {
                        App.Logger.Log(oMobileUsers.Message, true);
                    }
                }
                catch (Exception ex)
                {
                    App.Logger.LogException(ex);
                }
                return bMobileUsersRetrieved;
            });
        }

        /// <summary>
        /// Verify user name uniqueness
        /// </summary>
        /// <returns>True if unique user names found in the list, false if non-unique user names found in the list.</returns>
        bool _VerifyUniqueUserName(EditMobileUserModel oEditMobileUserModel, ref string strErrorHeader, ref string strErrorMsg)
        {
            bool bIsOk = true;

            // Builds a throwaway map keyed by OrderKey and relies on Dictionary.Add throwing on a
            // duplicate key to detect a clash; nothing in the model changes.
            MobileUserEx oNewMobileUserEx = (oEditMobileUserModel == null) ? null : new MobileUserEx(oEditMobileUserModel.UserEx);
            string strUserName = null;
            try
            {
                Dictionary<string, MobileUserEx> oTestMobileUserMap = new Dictionary<string, MobileUserEx>();
                // The edited user is inserted first, and its stored version, found by PK, is
                // skipped below, so a user never clashes with its own old name. Example: editing
                // 'CORP\jdoe' to 'CORP\jsmith' fails only if another user already has the key
                // 'jsmith\CORP'.
                if(oNewMobileUserEx != null)
                {
                    oTestMobileUserMap.Add(OrderKey(oNewMobileUserEx.UserName), oNewMobileUserEx);
                }
                foreach (MobileUserEx oUser in MobileUserListEx)
                {
                    if (oNewMobileUserEx != null)
                    {
                        if (oNewMobileUserEx.PK.Equals(oUser.PK))
                        {
                            continue;
                        }
                    }
                    strUserName = OrderKey(oUser.UserName);
                    oTestMobileUserMap.Add(strUserName, oUser);
                }
            }
            catch (Exception ex)
            {
                bIsOk = false;
                if(oNewMobileUserEx != null)
                {
                    // With an edit model, the header tells whether a create or a modify was
                    // refused, and the message names the new user name.
                    strErrorHeader = oEditMobileUserModel.IsNewUser ? TeltaNorRes.IDS_EditUserError_CannotCreate : TeltaNorRes.IDS_EditUserError_CannotModify;
                    App.Logger.Log(strErrorHeader, true);
                    strErrorMsg = string.Format(TeltaNorRes.IDS_EditUserError_NameInUseFmt, oNewMobileUserEx.UserName);
                    App.Logger.Log(strErrorMsg, true);
                }
                App.Logger.LogException(ex);
                // Without an edit model, strErrorMsg gets the last key that was computed, which
                // for a duplicate is the colliding ordering key, such as 'jdoe\CORP', rather than
                // the stored user name.
                if (oEditMobileUserModel == null)
                {
                    strErrorMsg = strUserName;
                }
            }
            return bIsOk;
        }

        public bool CommitUserExMod(EditMobileUserModel oEditMobileUserModel, ref string strErrorHeader, ref string strErrorMsg)
        {
            // Checks the edit against the current list first and changes MobileUserListEx only
            // when the name is free; nothing is written to storage here.
            bool bCommitted = _VerifyUniqueUserName(oEditMobileUserModel, ref strErrorHeader, ref strErrorMsg);
            MobileUserEx oNewMobileUserEx = new MobileUserEx(oEditMobileUserModel.UserEx);
            if (bCommitted)
            {
                /* The name is unique at this point */

                // Here we add or update the item in the list
                if (oEditMobileUserModel.IsNewUser)
                {
                    // A new user is added as a copy of the edit model's user, so later changes to
                    // the edit model do not reach the list.
                    MobileUserListEx.Add(oNewMobileUserEx);
                }
                else
                {
                    foreach (MobileUserEx oUser in MobileUserListEx)
                    {
                        if (oUser.PK.Equals(oNewMobileUserEx.PK))
                        {
                            // Name, PIN and admin flag change only for local users; for other
                            // users only Alias and IsSelected are taken from the edit, and
                            // Recompose refreshes name, PIN and admin from the sync list.
                            if(oUser.IsLocal)
                            {
                                oUser.UserName = oNewMobileUserEx.UserName;
                                oUser.Pin = oNewMobileUserEx.Pin;
                                oUser.MobileAdmin = oNewMobileUserEx.MobileAdmin;
                            }
                            oUser.Alias = oNewMobileUserEx.Alias;
                            oUser.IsSelected = oNewMobileUserEx.IsSelected;
                            break;
                        }
                    }
                }
            }
            return bCommitted;
        }

        public void DeleteUserEx(EditMobileUserModel oEditMobileUserModel)
        {
            // Removes the first user whose PK matches the edited user; no match leaves the list
            // unchanged, and storage is not updated here.
            foreach (MobileUserEx oUser in MobileUserListEx.ToList<MobileUserEx>())
            {
                if (oUser.PK.Equals(oEditMobileUserModel.UserEx.PK))
                {
                    MobileUserListEx.Remove(oUser);
                    break;
                }
            }
        }

        // Called from the handler of 'OnToggle' event for each item in the list
        public void OnToggleUserEx(MobileUserEx oUserEx)
        {
            if (oUserEx == null) throw new ArgumentNullException("User is null.");

            // Copies only the toggled IsSelected value onto the list user with the same PK; an
            // unknown PK is ignored.
            foreach (MobileUserEx oUser in MobileUserListEx)
            {
                if (oUser.PK.Equals(oUserEx.PK))
                {
                    oUser.IsSelected = oUserEx.IsSelected;
                    break;
                }
            }
        }
    }
}
