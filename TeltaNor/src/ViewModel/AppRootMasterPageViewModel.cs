/*
 * Builds the side-menu items of the app's root master page and exposes the sign-in state, user
 * name and package name that the page binds to. The constructor first fills a lookup from command
 * ID to menu item, then builds the visible list from that lookup. Which items appear depends on
 * the app's signed-in flag and the licence state. OnSignIn, OnSignOut and SignInPrompt change only
 * the app flag and the user labels; the visible list changes only when Load is called afterwards.
 * GetListSourceItem finds any registered item by its command ID, whether it is visible or not.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

using Xamarin.Essentials;

namespace TeltaNor.ViewModel
{
    public class AppRootMasterPageViewModel
        : ViewModelBase
    {
        /// <summary>
        /// Enum values are cast to int and used both as dictionary keys and as each menu item's ID,
        /// so they must stay unique; RouteHierWithIcons and Work are never registered, so looking
        /// them up gives null.
        /// </summary>
        public enum Cmd : int
        {
            SignIn = 0,
            SignOut,
            Exit,
            Settings,
            RouteList,
            RouteHier,
            RouteHierWithIcons,
            Work,
        }

        /// <summary>
        /// Currently selected menu item; the setter passes a value on to SetProperty only when it
        /// differs from the current one by object.Equals.
        /// </summary>
        private AppRootMenuItemViewModel  m_oItem;
        /// <summary>
        /// Holds every menu item that can be offered, keyed by command ID; it is filled once in the
        /// constructor and never cleared, so the visible list can be rebuilt from it at any time.
        /// </summary>
        private Dictionary<int, AppRootMenuItemViewModel> m_oMapViewModel
                                 = new Dictionary<int, AppRootMenuItemViewModel>();

        /// <summary>
        /// PopulateListViewModel clears and refills this collection in place rather than replacing
        /// it, so bindings to ListSource see the item changes through collection notifications.
        /// </summary>
        private ObservableCollection<AppRootMenuItemViewModel> m_oListViewModel
                     = new ObservableCollection<AppRootMenuItemViewModel>();

        bool              m_bHasSignedInUser;

        public string     ProductName1 { get; private set; } = Constant.ProductName_Part1;
        public string     ProductName2 { get; private set; } = Constant.ProductName_Part2;

        public AppRootMasterPageViewModel()
        {
            // The order matters: PopulateMapViewModel fills the lookup and then builds the list,
            // and the list build indexes the lookup, which would throw KeyNotFoundException if an
            // entry were missing.
            PopulateMapViewModel();
            SetPackageName();
        }

        public ObservableCollection<AppRootMenuItemViewModel> ListSource
        {
            get
            {
                return m_oListViewModel;
            }
            set
            {
                SetProperty(ref m_oListViewModel, value);
            }
        }       // ListSource

        public AppRootMenuItemViewModel  Item
        {
            get
            {
                return  m_oItem;
            }
            set
            {
                if (!object.Equals(m_oItem, value))
                {
                    SetProperty(ref m_oItem, value);
                }
            }
        }       // Item

        // Populate Map View Model
        private void PopulateMapViewModel()
        {
            // Each icon path is this folder prefix joined to a dot-prefixed file name; SignIn and
            // SignOut share the same icon.
            string strSvgFolder = UtilitySkia.GetSvgFolderPath();

            // Dictionary.Add throws on a duplicate key, so each command can be registered only
            // once.
            m_oMapViewModel.Add((int)Cmd.SignIn,
                                new AppRootMenuItemViewModel((int)Cmd.SignIn,
                                                             TeltaNor.Resources.RESX.TeltaNorRes.IDS_PageTitle_SignIn,
                                                             typeof(SigninPage),
                                                             strSvgFolder + ".ic_account_circle_black_24px.svg"));

            // SignOut and Exit pass a null target page type, unlike the entries that open a page.
            m_oMapViewModel.Add((int)Cmd.SignOut,
                                new AppRootMenuItemViewModel((int)Cmd.SignOut,
                                                             TeltaNor.Resources.RESX.TeltaNorRes.IDS_PageTitle_SignOut,
                                                             null,
                                                             strSvgFolder + ".ic_account_circle_black_24px.svg"));

            m_oMapViewModel.Add((int)Cmd.Exit,
                                new AppRootMenuItemViewModel((int)Cmd.Exit,
                                                             TeltaNor.Resources.RESX.TeltaNorRes.IDS_PageTitle_Exit,
                                                             null,
                                                             strSvgFolder + ".ic_close_black_24px.svg"));

            m_oMapViewModel.Add((int)Cmd.RouteList,
                                new AppRootMenuItemViewModel((int)Cmd.RouteList,
                                                             TeltaNor.Resources.RESX.TeltaNorRes.IDS_PageTitle_RouteList,
                                                             typeof(RouteListPage),
                                                             strSvgFolder + ".ic_directions_black_24px.svg"));

            m_oMapViewModel.Add((int)Cmd.RouteHier,
                                new AppRootMenuItemViewModel((int)Cmd.RouteHier,
                                                             TeltaNor.Resources.RESX.TeltaNorRes.IDS_PageTitle_RouteHier,
                                                             typeof(RouteHierPage),
                                                             strSvgFolder + ".ic_smartphone_black_24px.svg"));

            m_oMapViewModel.Add((int)Cmd.Settings,
                                new AppRootMenuItemViewModel((int)Cmd.Settings,
                                                             TeltaNor.Resources.RESX.TeltaNorRes.IDS_PageTitle_Settings,
                                                             typeof(MainSettingsPage),
                                                             strSvgFolder + ".ic_settings_black_24px.svg"));

            PopulateListViewModel();
        }       // PopulateMapViewModel

        // Populate List View Model
        private void PopulateListViewModel()
        {
            var oApp = ((App)Xamarin.Forms.Application.Current);
            // Clearing first lets Load call this repeatedly without duplicating entries.
            m_oListViewModel.Clear();

            // Example: signed in with an active licence gives five items (RouteList, RouteHier,
            // Settings, SignOut, Exit); signed in without one gives three (Settings, SignOut,
            // Exit); signed out gives SignIn and Exit.
            if (oApp.IsSignedIn)
            {
                if (Model.License.IsActive())
                {
                    m_oListViewModel.Add(m_oMapViewModel[(int)Cmd.RouteList]);
                    m_oListViewModel.Add(m_oMapViewModel[(int)Cmd.RouteHier]);
                }
                m_oListViewModel.Add(m_oMapViewModel[(int)Cmd.Settings]);
                m_oListViewModel.Add(m_oMapViewModel[(int)Cmd.SignOut]);
                m_oListViewModel.Add(m_oMapViewModel[(int)Cmd.Exit]);
            }
            else
            {
                m_oListViewModel.Add(m_oMapViewModel[(int)Cmd.SignIn]);
                m_oListViewModel.Add(m_oMapViewModel[(int)Cmd.Exit]);
            }
        }       // PopulateListViewModel

        // Load list view model
        public void Load()
        {
            // Call this after the sign-in or licence state changes, because OnSignIn, OnSignOut
            // and SignInPrompt do not rebuild the list themselves.
            PopulateListViewModel();
        }       // Load

        /// <summary>
        /// Keeps the default package name unless an IAppManager is registered with the dependency
        /// service; in that case the name comes from Xamarin.Essentials AppInfo.
        /// </summary>
        void SetPackageName()
        {
            IAppManager mgr = Xamarin.Forms.DependencyService.Get<IAppManager>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);
            if ((mgr != null))
            {
                PackageName = AppInfo.PackageName;
            }
        }       // SetPackageName

        // Label for Package Name
        string m_strPackageName = "InspectMT";
        public string PackageName
        {
            get
            {
                return m_strPackageName;
            }
            set
            {
                SetProperty(ref m_strPackageName, value);
            }
        }       // PackageName

        // UserName
        private string m_strSignedInUserName = string.Empty;

        public string UserName
        {
            get
            {
                return m_strSignedInUserName;
            }
            set
            {
                SetProperty(ref m_strSignedInUserName, value);
            }
        }       // UserName

        // Signed In
        public bool HasSignedInUser
        {
            get
            {
                return m_bHasSignedInUser;
            }
            set
            {
                SetProperty(ref m_bHasSignedInUser, value);
            }
        }       // HasSignedInUser

        public void OnSignIn()
        {
            App oApp = ((App)Xamarin.Forms.Application.Current);

            // The user has signed in!
            oApp.IsSignedIn = true;

            // IsSignedIn is set to true even when there is no user object; in that case the user
            // name is cleared and HasSignedInUser becomes false.
            if (oApp.User != null)
            {
                UserName = oApp.UserDisplayName;
                HasSignedInUser = true;
            }
            else
            {
                UserName = string.Empty;
                HasSignedInUser = false;
            }
        }   //  OnSignIn

        /// <summary>
        /// Unlike OnSignOut, this clears only the app flag and leaves UserName and HasSignedInUser
        /// as they were.
        /// </summary>
        public void SignInPrompt()
        {
            App oApp = ((App)Xamarin.Forms.Application.Current);
            oApp.IsSignedIn = false;
        }       // SignInPrompt

        public void OnSignOut()
        {
            App oApp = ((App)Xamarin.Forms.Application.Current);
            oApp.IsSignedIn = false;
            UserName = string.Empty;
            HasSignedInUser = false;
        }       // OnSignOut

        public void OnProductKeyUpdated()
        {
        }       // OnProductKeyUpdated

        /// <summary>
        /// Looks up any registered item by command ID, whether or not it is in the visible list; an
        /// unregistered ID such as Work gives null.
        /// </summary>
        public AppRootMenuItemViewModel GetListSourceItem(int iItemID)
        {
            AppRootMenuItemViewModel oItem = null;
            if (m_oMapViewModel.ContainsKey(iItemID))
            {
                oItem = m_oMapViewModel[iItemID];
            }

            return oItem;
        }       // GetListSourceItem

    }       // class AppRootMasterPageViewModel
}       // namespace TeltaNor.ViewModel
