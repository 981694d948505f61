/*
 * Keeps two lists of mobile users read from secure app storage. One holds the plain accounts; the
 * other is an extended list that also carries selection state and is written back as JSON.
 * MergeMobileUserListEx loads both and aligns the extended list with the accounts by PK, and
 * SaveMobileUserListEx stores the result. The remaining methods build sorted ObservableCollections
 * for display and toggle one user's selection, all working on the shared MobileUserListEx.
 */
using TeltaNor.Logger;
using TeltaNor.BRALEFENDataClient;
using TeltaNor.Service;
using RalreTec.BRALEFENWebServiceDataTypes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TeltaNor.Model
{
    public class SyncMobileUserModel
    {
        List<MobileUserAcct> MobileUserList { get; set; } = new List<MobileUserAcct>();
        public List<MobileUserEx> MobileUserListEx { get; private set; } = new List<MobileUserEx>();

        /// <summary>
        /// Returns false only when storage returns null or reading throws. An empty string counts
        /// as loaded with no users. The list is cleared first, so a failed read leaves it empty.
        /// </summary>
        async Task<bool> LoadMobileUserList()
        {
            bool bLoaded = false;

            try
            {
                MobileUserList.Clear();
                String strJson = await SecureAppStgs.GetMobileUsers();

                if (!(null == strJson))
                {
                    App.Logger.Trace($"SyncMobileUserModel::LoadMobileUserList.\nLength: {strJson.Length}");
                    if ( !string.IsNullOrEmpty( strJson ) )
                    {
                        MobileUserList = JsonConvert.DeserializeObject<List<MobileUserAcct>>(strJson);
                    }

                    bLoaded = true;
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            App.Logger.Trace($"SyncMobileUserModel::LoadMobileUserList.\nResult: {bLoaded.ToString()}. Number: { MobileUserList.Count }");
            return bLoaded;
        }

        /// <summary>
        /// Each entry is wrapped in MobileUserJsonBridge before serializing, so the stored JSON has
        /// the bridge's shape rather than MobileUserEx's.
        /// </summary>
        public async Task SaveMobileUserListEx()
        {
            try
            {
                App.Logger.Trace($"SyncMobileUserModel::SaveMobileUserListEx.\nNumber: { MobileUserListEx.Count }");

                List<MobileUserJsonBridge> oList = new List<MobileUserJsonBridge>();

                foreach (var item in MobileUserListEx)
                {
                    oList.Add(new MobileUserJsonBridge(item));
                }

                String strJson = JsonConvert.SerializeObject(oList);
                if (!(null == strJson))
                {
                    App.Logger.Trace($"SyncMobileUserModel::SaveMobileUserListEx.\nLength: {strJson.Length}");
                    await SecureAppStgs.SetSyncMobileUserEx(strJson);
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Same result rules as LoadMobileUserList: null gives false, an empty string gives true
        /// with no users, and the list is cleared before reading.
        /// </summary>
        public async Task<bool> LoadMobileUserListEx()
        {
            bool bLoaded = false;

            try
            {
                MobileUserListEx.Clear();
                String strJson = await SecureAppStgs.GetSyncMobileUserEx();

                if (!(null == strJson))
                {
                    App.Logger.Trace($"SyncMobileUserModel::LoadMobileUserListEx.\nLength: {strJson.Length}");
                    if ( !string.IsNullOrEmpty( strJson ) )
                    {
                        // Text containing the field name UserName_NoDomain is read straight into
                        // MobileUserEx. Anything else is read in the bridge shape that
                        // SaveMobileUserListEx writes, then converted item by item.
                        if ( strJson.IndexOf("UserName_NoDomain") > 0 )
                        {
                            MobileUserListEx = JsonConvert.DeserializeObject<List<MobileUserEx>>(strJson);
                        }
                        else
                        {
                            List<MobileUserJsonBridge> oList = JsonConvert.DeserializeObject<List<MobileUserJsonBridge>>(strJson);
                            foreach (var item in oList)
                            {
                                MobileUserListEx.Add(new MobileUserEx(item));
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

            App.Logger.Trace($"SyncMobileUserModel::LoadMobileUserListEx.\nResult: {bLoaded.ToString()}. Number: { MobileUserListEx.Count }");
            return bLoaded;
        }

        /// <summary>
        /// Both loads must succeed before any merging happens; otherwise false is returned and the
        /// lists stay as those loads left them. The merged list is not saved here.
        /// </summary>
        public async Task<bool> MergeMobileUserListEx()
        {
            bool bLoaded = false;

            try
            {
                bool bLoadedSubList = await LoadMobileUserList();
                if (bLoadedSubList)
                {
                    bLoadedSubList = await LoadMobileUserListEx();
                }

                if (bLoadedSubList)
                {
                    // The loop runs over a copy, so entries can be removed from MobileUserListEx
                    // inside it. A matched entry takes MobileAdmin, UserName and Pin from its
                    // account and keeps its other fields, such as selection.
                    foreach (MobileUserEx ex in MobileUserListEx.ToList())
                    {
                        bool bFoundMatch = false;

                        foreach (MobileUserAcct acct in MobileUserList)
                        {
                            if (ex.PK.Equals(acct.PK))
                            {
                                //update fields
                                ex.MobileAdmin = acct.MobileAdmin;
                                ex.UserName = acct.UserName;
                                ex.Pin = acct.Pin;

                                bFoundMatch = true;
                                break;
                            }
                        }

                        if (!bFoundMatch)
                        {
                            MobileUserListEx.Remove(ex);
                        }
                    }

                    // The second pass appends an entry for each account that is still missing.
                    // Example: accounts A and B with extended entries B and C leave B updated, C
                    // removed and A appended, giving B then A.
                    foreach (MobileUserAcct acct in MobileUserList)
                    {
                        bool bFoundMatch = false;

                        foreach (MobileUserEx ex in MobileUserListEx)
                        {
                            if (acct.PK.Equals(ex.PK))
                            {
                                bFoundMatch = true;
                                break;
                            }
                        }

                        if (!bFoundMatch)
                        {
                            MobileUserEx exNew = new MobileUserEx()
                            {
                                PK = acct.PK,
                                UserName = acct.UserName,
                                Pin = acct.Pin,
                                MobileAdmin = acct.MobileAdmin
                            };
                            MobileUserListEx.Add(exNew);
                        }
                    }
                    bLoaded = true;
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
            }

            App.Logger.Trace($"SyncMobileUserModel::MergeMobileUserListEx.\nResult: {bLoaded.ToString()}. Number: { MobileUserListEx.Count }");
            return bLoaded;
        }

        /// <summary>
        /// Swaps the parts around the last backslash: abc\def gives def\abc, and a\b\c gives c\a\b.
        /// A name with no backslash is returned unchanged.
        /// </summary>
        string OrderKey(string strUserName)
        {
            //reverse the order of the username and domain name to group together users on a per-domain basis
            string strOrderKey = string.Empty;

            int nMarker = strUserName.LastIndexOf('\\');
            if (nMarker < 0)
            {
                strOrderKey = strUserName;
            }
            else
            {
                string strUsername = strUserName.Substring(0, nMarker);
                string strDomain = strUserName.Substring(nMarker + 1);
                strOrderKey = $"{strDomain}\\{strUsername}";
            }

            return strOrderKey;
        }

        /// <summary>
        /// Builds an order key for each user, sorts the keys and returns the users added in key
        /// order. Dictionary.Add throws on a repeated key, and a null UserName makes OrderKey
        /// throw. Either way the catch logs the error, shows the name-in-use message with the last
        /// key and returns an empty result.
        /// </summary>
        Dictionary< string, MobileUserEx> _PopulateMobileUserMapEx()
        {
            Dictionary<string, MobileUserEx> mapNew = new Dictionary<string, MobileUserEx>();
            List<string> listUsernames = new List<string>();

            string strOrderKey = string.Empty;
            try
            {
                foreach (MobileUserEx mobileUser in MobileUserListEx)
                {
                    strOrderKey = OrderKey(mobileUser.UserName);
                    mapNew.Add(strOrderKey, mobileUser);
                    listUsernames.Add(strOrderKey);
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogException(ex);
                App.Logger.Log(string.Format(Resources.RESX.TeltaNorRes.IDS_EditUserError_NameInUseFmt, strOrderKey), true);
                listUsernames.Clear();
            }

            if (1 < listUsernames.Count)
            {
                listUsernames.Sort();
            }

            Dictionary<string, MobileUserEx> results = new Dictionary<string, MobileUserEx>();
            foreach (string strOrderedName in listUsernames)
            {
                results.Add(strOrderedName, mapNew[strOrderedName]);
            }

            return results;
        }

        /// <summary>
        /// The caller's variable is pointed at a new collection; the old instance is left
        /// unchanged. When bChangeAllSelection is set, IsSelected is written on the stored
        /// MobileUserListEx items before the copies are made. That change therefore also reaches a
        /// later SaveMobileUserListEx.
        /// </summary>
        void _LoadExCollection(ref ObservableCollection<MobileUserEx> oCollection, bool bChangeAllSelection, bool bSelected = true)
        {
            oCollection = new ObservableCollection<MobileUserEx>();
            Dictionary<string, MobileUserEx> mapMobileUsers = _PopulateMobileUserMapEx();

            foreach (MobileUserEx mobileUserEx in mapMobileUsers.Values)
            {
                if (bChangeAllSelection)
                {
                    mobileUserEx.IsSelected = bSelected;
                }

                oCollection.Add(new MobileUserEx(mobileUserEx));
            }
        }

        public void LoadExCollection(ref ObservableCollection<MobileUserEx> oCollection )
        {
            _LoadExCollection(ref oCollection, false, true);
        }

        public void SelectAllUsers(ref ObservableCollection<MobileUserEx> oCollection)
        {
            _LoadExCollection(ref oCollection, true, true);
        }

        public void UnselectAllUsers(ref ObservableCollection<MobileUserEx> oCollection )
        {
            _LoadExCollection(ref oCollection, true, false);
        }

        /// <summary>
        /// Matches by PK and stops at the first match; with no match nothing changes. The stored
        /// entry is replaced by a copy of oUserEx added at the end of the list. IsSelected becomes
        /// false when bRelease is true; otherwise it flips from true to false or from false to
        /// true.
        /// </summary>
        public void OnToggleMobileUserEx(MobileUserEx oUserEx, bool bRelease)
        {
            foreach (MobileUserEx item in MobileUserListEx.ToList())
            {
                if (item.PK.Equals(oUserEx.PK))
                {
                    MobileUserListEx.Remove(item);
                    oUserEx.IsSelected = (!bRelease) && (!oUserEx.IsSelected);
                    MobileUserListEx.Add(new MobileUserEx(oUserEx));

                    App.Logger.Trace($"SyncMobileUserModel::OnToggleMobileUserEx.\nUsername: {oUserEx.UserName_Aliased} Status: {oUserEx.IsSelected.ToString()}");
                    return;
                }
            }
        }
    }
}
