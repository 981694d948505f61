using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Model = TeltaNor.Model;
using Xamarin.Forms;

namespace TeltaNor.ViewModel {
    /// <summary>
    /// Drives the sign-in page: choosing a user by picker or barcode scan and enabling PIN entry.
    /// </summary>
    public class SignInViewModel : ViewModelBase {
        public enum TBPriority { Barcode, Action };

        public string PageTitle { get; private set; } = Resources.RESX.TeltaNorRes.IDS_PageTitle_SignIn;

        public string UserNameLabel { get; private set; } = Resources.RESX.TeltaNorRes.IDS_SignIn_User;

        public string PinLabel { get; private set; } = Resources.RESX.TeltaNorRes.IDS_SignIn_Pin;

        public string SignInLabel { get; private set; } = Resources.RESX.TeltaNorRes.IDS_SignIn_SignIn;

        public string ProductName1 { get; private set; } = Constant.ProductName_Part1;
        public string ProductName2 { get; private set; } = Constant.ProductName_Part2;
        public string ProductName3 { get; private set; } = Constant.ProductName_Part3;

        // ------

        public string ToolbarItemBarcodeLabel { get; private set; } = "";

        public string ToolbarItemBarcodeIcon { get; private set; } = "ic_barcode_white.png";

        /// <summary>
        /// The barcode toolbar item is disabled only when the configured sign-in method is
        /// selection-only.
        /// </summary>
        public bool IsEnabledToolbarItemBarcode { get { return !AppReg.SigninMethod.Equals(Constant.SigninMethod.SelectionOnly); } }

        /// <summary>
        /// The user picker is disabled only when the configured sign-in method is scan-only.
        /// </summary>
        public bool IsEnabledUserPicker { get { return !AppReg.SigninMethod.Equals(Constant.SigninMethod.ScanOnly); } }

        // ------

        /// <summary>
        /// Pin property backing store
        /// </summary>
        private string m_strPin = string.Empty;

        /// <summary>
        /// Store whether Pin is Enabled on the UI
        /// </summary>
        private bool m_bPinEntryEnabled;

        /// <summary>
        /// Store the color of the SignIn label on the UI
        /// </summary>
        private Color m_clrSignInLabelColor;

        private readonly MobileUserViewModel m_oMobileUserViewModel;

        private readonly List<PickerItemViewModel> m_oUserList = new List<PickerItemViewModel>();

        private PickerItemViewModel m_oUser;

        private bool m_bHasSelectedUser;

        public SignInViewModel(MobileUserViewModel oMobileUserViewModel) {
            SignInLabelColor = DisabledLabelWithTapColor;
            m_oMobileUserViewModel = oMobileUserViewModel;
        }

#region Interactive Fields

        /// <summary>
        /// Pin is Enabled on the UI
        /// </summary>
        public bool PinEntryEnabled {
            get => m_bPinEntryEnabled;
            set => SetProperty(ref m_bPinEntryEnabled, value);
        }

        public Color SignInLabelColor {
            get => m_clrSignInLabelColor;
            set => SetProperty(ref m_clrSignInLabelColor, value);
        }

        public string Pin {
            get {
                return m_strPin;
            }
            set {
                // Surrounding whitespace is trimmed before storing; a null value throws here.
                SetProperty(ref m_strPin, value.Trim());
            }
        }

        /// <summary>
        /// Setting the user recomputes every dependent UI state, so assign through this property
        /// rather than the field.
        /// </summary>
        private PickerItemViewModel User {
            get => m_oUser;
            set {
                m_oUser = value;
                HasSelectedUser = m_oUser != null;
                // PIN entry is enabled only when PINs are required, a user is chosen and that user
                // has a stored PIN hash.
                PinEntryEnabled = AppReg.PinRequired && HasSelectedUser && UserPinHash.Length > 0;
                SignInLabelColor = m_oUser == null ? DisabledLabelWithTapColor : EnabledLabelWithTapColor;
            }
        }

        public bool HasSelectedUser {
            get => m_bHasSelectedUser;
            set {
                SetProperty(ref m_bHasSelectedUser, value);
            }
        }

        public Model.MobileUserEx GetSelectedUser() {
            if (m_oUser == null) {
                throw new Exception("No user selection exists.");
            }
            Model.MobileUserEx oMobileUserEx = null;
            // A user id of Guid.Empty marks the demo user, which is built locally with admin
            // rights instead of being looked up.
            if (m_oUser.Value is Guid gUserID) {
                if (gUserID.Equals(Guid.Empty)) {
                    // Implement demo mode as a specific, but safe and authorized user
                    oMobileUserEx = new Model.MobileUserEx {
                        PK = gUserID,
                        UserName = m_oUser.DisplayName,
                        MobileAdmin = true
                    };
                } else {
                    oMobileUserEx = m_oMobileUserViewModel.GetUserEx(gUserID);
                }
            }
            return oMobileUserEx;
        }

        public string GetSelectedUserDisplayName(Picker pickerCtrl) {
            if (m_oUser == null) {
                throw new Exception("No user selection exists.");
            }
            string strDisplayName = string.Empty;
            if (pickerCtrl.SelectedItem is PickerItemViewModel oPickerItem) {
                strDisplayName = oPickerItem.DisplayName;
            }
            return strDisplayName;
        }

        /// <summary>
        /// Throws when no user is selected, because GetSelectedUser throws in that case.
        /// </summary>
        public string UserPinHash { get { return GetSelectedUser().Pin; } }

        /// <summary>
        /// Populate the User picker
        /// </summary>
        /// <remarks>
        /// Under sign-in methods SelectOnly and SelectOrScan: If no <see cref="Options.MobileUser"/> exist on local 
        /// storage then a single PickerItem is added with a generic "demo" mode username. If any are found then that
        /// set is offered with no additional options.
        /// </remarks>
        /// <param name="pickerCtrl">Picker control</param>
        public void PopulateUserListPicker(Picker pickerCtrl) {
            // The selection and items source are cleared before the list is rebuilt so the picker
            // never shows stale entries.
            pickerCtrl.SelectedIndex = -1;
            pickerCtrl.ItemsSource = null;

            m_oUserList.Clear();

            if (m_oMobileUserViewModel.HasSelectedUsers()) {
                // With real users present nothing is preselected; the worker must choose one.
                User = null;
                foreach (var item in m_oMobileUserViewModel.MobileUserSortedMapEx) {
                    // User retains weird Guid type
                    Guid gUser = item.Value.PK;
                    string strUserName_Aliased = item.Value.UserName_Aliased;
                    var oUser = new PickerItemViewModel(gUser, strUserName_Aliased);
                    m_oUserList.Add(oUser);
                }
            } else {
                // When no local users exist we offer a demo mode
                var oDemoModeUser = new PickerItemViewModel(Guid.Empty, Constant.DemoModeUserName);
                // The demo user is preselected because it is the only entry.
                User = oDemoModeUser;
                m_oUserList.Add(oDemoModeUser);
            }

            pickerCtrl.ItemsSource = m_oUserList;
            if (User != null) {
                pickerCtrl.SelectedItem = User;
            }
        }

        public void OnUserNameSelectionChanged(Picker pickerCtrl) {
            if (pickerCtrl.SelectedItem is PickerItemViewModel oPickerItem) {
                User = oPickerItem;
            }
        }

        #endregion

        /// <summary>
        /// Returns non-empty set when back-end is able to locate 1 user (ideal scenario) or more (also a reasonable scenario)
        /// while returning empty set when user unknown (acceptible for demo mode) and throwing when I/O error occurs e.g.
        /// database error or device storage problem.
        /// </summary>
        public List<Model.MobileUserEx> LocateUser(string strCode) {
            return m_oMobileUserViewModel.LocateUser(strCode);
        }

        /// <summary>
        /// Given a user identifier, we locate the specific user in the combobox and
        /// select that item. It is possible that the specific user is the same as
        /// what is already selected, however if not then that case is handled too.
        /// </summary>
        public void SetCurrentUser(Guid gSelectUser, Picker pickerCtrl) {
            // True means the requested user is not the one already selected, so a search for it is
            // still needed.
            bool boolXorSelected = true;
            Guid gUser;
            if (pickerCtrl.SelectedItem is PickerItemViewModel oCurrentSelection) {
                if (oCurrentSelection.Value is Guid gUserSelected) {
                    gUser = gUserSelected;
                    if (gUser.Equals(gSelectUser)) {
                        boolXorSelected = false;
                    }
                }
            }
            if (boolXorSelected) {
                foreach (PickerItemViewModel oItem in pickerCtrl.ItemsSource) {
                    if (oItem.Value is Guid gValue) {
                        if (gValue.Equals(gSelectUser)) {
                            // Assigns the field directly, so HasSelectedUser, PIN entry and label
                            // colour are not refreshed here; the picker's selection-changed
                            // handler may update them.
                            m_oUser = oItem;
                            pickerCtrl.SelectedItem = m_oUser;
                            return;     // Exit now, that was the most efficient way for this
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Given a set of users that have been located by code and a locale-prioritized decorated list returned by
        /// <see cref="PopulateUserListPicker(Picker)"/> then we determine a <see cref="PickerPageViewModel"/> which
        /// can be returned in exchange for a User interface created using
        /// <code>
        ///     Navigation.PushPopupAsync(new PickerListPage(oLocatedUserPickerPgVm));
        /// </code>
        /// where
        ///     new PickerListPage(PickerPageViewModel oPickerPageViewModel, Size? popupSize = null,
        ///     LayoutOptions? verticalOptions = null);
        /// </summary>
        public PickerPageViewModel SelectUserViewModel(List<Model.MobileUserEx> LocatedUserList, Picker pickerCtrl) {
            // Only called for ambiguous scans; zero or one located user must be handled by the
            // caller.
            if (LocatedUserList.Count < 2) {
                throw new Exception("Multiple user selection expected.");
            }
            ObservableCollection<PickerPageItemViewModel> oLocatedUserList = new ObservableCollection<PickerPageItemViewModel>();
            foreach (Model.MobileUserEx oLocatedUser in LocatedUserList) {
                // Display names come from the picker items so the popup uses the same aliased
                // names as the picker.
                foreach (PickerItemViewModel oPickerItem in pickerCtrl.ItemsSource) {
                    if (oPickerItem.Value is Guid gUser) {
                        if (gUser.Equals(oLocatedUser.PK)) {
                            oLocatedUserList.Add(new PickerPageItemViewModel(gUser, oPickerItem.DisplayName));
                            break;
                        }
                    }
                }
            }
            // Throws if any located user is missing from the picker list.
            if (LocatedUserList.Count != oLocatedUserList.Count) {
                throw new Exception("Lists should match.");
            }
            return new PickerPageViewModel(
                oListViewModel: oLocatedUserList,
                strPageTitle: Resources.RESX.TeltaNorRes.IDS_SignIn_SelectUser,
                "",
                bIsShowDetail: false
                );
        }
    }
}
