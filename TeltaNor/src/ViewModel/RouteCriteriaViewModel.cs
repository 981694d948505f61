/*
 * Backs a route-criteria page with three pickers: database, route group and route responsibility.
 * Each Populate method fetches its list asynchronously through a RouteCriteriaModel, rebuilds the
 * item list, restores the choice already stored in the model or falls back to a default, and binds
 * the list and selection to the given Picker. Each SelectedIndexChanged handler writes the
 * picker's new choice back into the model. The model is built on the sign-in view model's model,
 * so stored choices stay in the model rather than in this class until SaveSettings is called.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

using RalreTec.BRALEFENWebServiceDataTypes;

using TeltaNor.Model;
using TeltaNor.Resources.RESX;

namespace TeltaNor.ViewModel
{
  public class RouteCriteriaViewModel : ViewModelBase
  {
    /// <summary>
    /// Built from SigninViewModel.Model in the constructor and never replaced, so every property
    /// and picker handler here reads and writes the same model.
    /// </summary>
    private readonly RouteCriteriaModel m_oModel;

    public string PageTitle { get; private set; } = TeltaNorRes.IDS_PageTitle_RouteCriteria;

    /// <summary>
    /// Each picker has a pair of fields: the list bound as its ItemsSource and the item currently
    /// shown as selected.
    /// </summary>
    private System.Collections.Generic.List<PickerItemViewModel> m_oPickerDatabase = new System.Collections.Generic.List<PickerItemViewModel>();
    private PickerItemViewModel m_oDatabase = new PickerItemViewModel ();

    private List<PickerItemViewModel> m_oPickerRouteGroup = new List<PickerItemViewModel>();
    private PickerItemViewModel m_oRouteGroup = new PickerItemViewModel();

    private List<PickerItemViewModel> m_oPickerRouteResponsibility = new List<PickerItemViewModel>();
    private PickerItemViewModel m_oRouteResponsibility = new PickerItemViewModel();

    public RouteCriteriaViewModel(DomainSigninPageViewModel oDomainSigninPageViewModel)
    {
      SigninViewModel = oDomainSigninPageViewModel;

      // Must follow the assignment above, because it reads SigninViewModel.Model.
      m_oModel = new RouteCriteriaModel(SigninViewModel.Model);
    }

    public DomainSigninPageViewModel SigninViewModel { get; private set; }

    #region Label and data-binding

    public string MyDatabase
    {
      get { return m_oModel.DatabaseName; }
    }

    public string LabelDatabase
    {
      get { return TeltaNorRes.IDS_Database; }
    }

    public String PickerTitleRouteGroup
    {
      get { return TeltaNorRes.IDS_PickerTitle_RouteGroup;  }
    }

    public String PickerTitleRouteResponsibility
    {
      get { return TeltaNorRes.IDS_PickerTitle_RouteResponsibility; }
    }

    #endregion

    public string OKButtonImage
    {
      get { return Constant.IconBtnOkay; }
    }

    public string CancelButtonImage
    {
      get { return Constant.IconBtnCancel; }
    }

    /// <summary>
    /// The selected route-group key is kept in the model, not in this class, so the Populate and
    /// SelectedIndexChanged methods both go through these wrappers.
    /// </summary>
    private Guid DownloadRoute_RouteGroup
    {
      get { return m_oModel.DownloadRoute_RouteGroup; }
      set { m_oModel.DownloadRoute_RouteGroup = value; }
    }

    private Guid DownloadRoute_Responsibility
    {
      get { return m_oModel.DownloadRoute_Responsibility; }
      set { m_oModel.DownloadRoute_Responsibility = value; }
    }

    #region Database Picker

    /// <summary>
    /// Returns false only when the model returns a null list; in that case the picker is left
    /// untouched. Item values are positions 0, 1, 2 and so on, and the stored database name is
    /// matched by exact string equality. For example, with a stored name of "B" and a list "A",
    /// "B", "C", the item at position 1 is selected. If there is no match, the first item is chosen
    /// and its name is written back to the model.
    /// </summary>
    public async Task<Boolean> PopulateDatabaseList(Xamarin.Forms.Picker pickerCtrl)
    {
      m_oPickerDatabase.Clear();

      List<UserDatabase> oList = await m_oModel.GetDatabaseList();
      Boolean bReturn = oList != null;
      String strDatabaseName = m_oModel.DatabaseName;

      if (bReturn)
      {
        int ItemsAdded = 0;
        Boolean foundPrevSelect = false;
        foreach (UserDatabase oItem in oList)
        {
          PickerItemViewModel pickerItemVM = new PickerItemViewModel(ItemsAdded, oItem.DatabaseName);
          m_oPickerDatabase.Add(pickerItemVM);
          ++ItemsAdded;

          // The loop does not break, so if the list has duplicate names, the last match is
          // selected.
          if (oItem.DatabaseName.Equals(strDatabaseName))
          {
            foundPrevSelect = true;
            m_oDatabase = pickerItemVM;
          }
        }

        if (!foundPrevSelect && m_oPickerDatabase.Count > 0)
        {
          m_oDatabase = m_oPickerDatabase[0];
          m_oModel.DatabaseName = m_oDatabase.DisplayName;
        }

        pickerCtrl.ItemsSource = m_oPickerDatabase;
        pickerCtrl.SelectedItem = m_oDatabase;
      }

      return bReturn;
    }

    /// <summary>
    /// A null or non-PickerItemViewModel selection is ignored, which keeps the stored name
    /// unchanged.
    /// </summary>
    public void SelectedIndexChanged_Database(Xamarin.Forms.Picker pickerCtrl)
    {
      PickerItemViewModel oViewModel = pickerCtrl.SelectedItem as PickerItemViewModel;
      if (oViewModel != null)
      {
        m_oDatabase = oViewModel;
        m_oModel.DatabaseName = m_oDatabase.DisplayName;
      }
    }

    #endregion

    #region RouteGroup picker

    public async Task<Boolean> PopulateRouteGroupList(Xamarin.Forms.Picker pickerCtrl)
    {
      // Clearing the selection and source first means any SelectedIndexChanged raised here sees a
      // null SelectedItem, which the handler ignores, so the stored key is not overwritten.
      pickerCtrl.SelectedIndex = -1;
      pickerCtrl.ItemsSource = null;
      m_oPickerRouteGroup.Clear();

      // The "all" entry is always first and is the default selection. The search loop below casts
      // every item's Value, including this one, to Guid, so the all-option constant and each PK
      // must be Guid values.
      PickerItemViewModel oAll = new PickerItemViewModel(RouteCriteriaModel.PickerOption_RouteGroup_All, TeltaNorRes.IDS_PickerOption_RouteGroup_All);
      m_oPickerRouteGroup.Add(oAll);
      m_oRouteGroup = oAll;

      List<TblRouteGroup> oList = await m_oModel.GetRouteGroupList();
      // When the list is null, the picker is still bound, showing only the "all" entry. The method
      // returns false and the stored key is left as it was.
      Boolean bReturn = oList != null;

      if (bReturn)
      {
        foreach (TblRouteGroup oItem in oList)
        {
          m_oPickerRouteGroup.Add(new PickerItemViewModel(oItem.PK, oItem.ID));
        }

        Guid RouteGroupPK = DownloadRoute_RouteGroup;
        if (RouteGroupPK.Equals(RouteCriteriaModel.PickerOption_RouteGroup_All))
        {
          m_oRouteGroup = oAll;
        }
        else
        {
          Boolean foundPrevSelect = false;
          foreach (PickerItemViewModel oViewModel in m_oPickerRouteGroup)
          {
            if (RouteGroupPK.Equals((Guid)oViewModel.Value))
            {
              m_oRouteGroup = oViewModel;
              foundPrevSelect = true;
              break;
            }
          }

          // A stored key that is no longer on the server list is reset to the all option in the
          // model, as well as in the picker.
          if (!foundPrevSelect)
          {
            m_oRouteGroup = oAll;
            DownloadRoute_RouteGroup = RouteCriteriaModel.PickerOption_RouteGroup_All;
          }
        }
      }

      pickerCtrl.ItemsSource = m_oPickerRouteGroup;
      pickerCtrl.SelectedItem = m_oRouteGroup;

      return bReturn;
    }

    /// <summary>
    /// Only Guid values are written back to the model. Any other value type updates the selected
    /// item but leaves the stored key as it was.
    /// </summary>
    public void SelectedIndexChanged_RouteGroup(Xamarin.Forms.Picker pickerCtrl)
    {
      PickerItemViewModel oViewModel = pickerCtrl.SelectedItem as PickerItemViewModel;
      if (oViewModel != null)
      {
        m_oRouteGroup = oViewModel;

        object oValue = m_oRouteGroup.Value;
        if (oValue is Guid)
        {
          Guid PK = (Guid)oValue;
          DownloadRoute_RouteGroup = PK;
        }
      }
    }


    #endregion

    #region RouteResponsibility picker

    /// <summary>
    /// Works the same way as PopulateRouteGroupList, but for the responsibility list and its own
    /// all-option constant.
    /// </summary>
    public async Task<Boolean> PopulateRouteResponsibilityList(Xamarin.Forms.Picker pickerCtrl)
    {
      pickerCtrl.SelectedIndex = -1;
      pickerCtrl.ItemsSource = null;
      m_oPickerRouteResponsibility.Clear();

      PickerItemViewModel oAll = new PickerItemViewModel(RouteCriteriaModel.PickerOption_RouteResponsibility_All, TeltaNorRes.IDS_PickerOption_RouteResponsibility_All);
      m_oPickerRouteResponsibility.Add(oAll);
      m_oRouteResponsibility = oAll;

      List<TblListRouteResponsibility> oList = await m_oModel.GetRouteResponsibilityList();
      Boolean bReturn = oList != null;

      if (bReturn)
      {
        foreach (TblListRouteResponsibility oItem in oList)
        {
          m_oPickerRouteResponsibility.Add(new PickerItemViewModel(oItem.PK, oItem.ID));
        }

        Guid RouteResponsibilityPK = DownloadRoute_Responsibility;
        if (RouteResponsibilityPK.Equals(RouteCriteriaModel.PickerOption_RouteResponsibility_All))
        {
          m_oRouteResponsibility = oAll;
        }
        else
        {
          Boolean foundPrevSelect = false;
          foreach (PickerItemViewModel oViewModel in m_oPickerRouteResponsibility)
          {
            if (RouteResponsibilityPK.Equals((Guid)oViewModel.Value))
            {
              m_oRouteResponsibility = oViewModel;
              foundPrevSelect = true;
              break;
            }
          }

          if (!foundPrevSelect)
          {
            m_oRouteResponsibility = oAll;
            DownloadRoute_Responsibility = RouteCriteriaModel.PickerOption_RouteResponsibility_All;
          }
        }
      }

      pickerCtrl.ItemsSource = m_oPickerRouteResponsibility;
      pickerCtrl.SelectedItem = m_oRouteResponsibility;

      return bReturn;
    }

    public void SelectedIndexChanged_RouteResponsibility(Xamarin.Forms.Picker pickerCtrl)
    {
      PickerItemViewModel oViewModel = pickerCtrl.SelectedItem as PickerItemViewModel;
      if (oViewModel != null)
      {
        m_oRouteResponsibility = oViewModel;

        object oValue = m_oRouteResponsibility.Value;
        if (oValue is Guid)
        {
          Guid PK = (Guid)oValue;
          DownloadRoute_Responsibility = PK;
        }
      }
    }

    #endregion

    #region Persistent Settings

    /// <summary>
    /// Persists whatever the model currently holds, including the choices written by the picker
    /// handlers.
    /// </summary>
    public void SaveSettings()
    {
      m_oModel.SaveSettings();
    }

    #endregion
  }
}
