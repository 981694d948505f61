/*
 * Holds the database name, route group and route responsibility chosen as download criteria,
 * loading them from AppReg when constructed and writing them back with SaveSettings. The public
 * properties are working values for an editor to change, while the Setting_ properties read and
 * write AppReg directly and replace an empty stored GUID with the matching 'All' option. Database,
 * route group and responsibility lists come from the DomainSigninModel passed in. The group and
 * responsibility lists use the working DatabaseName, so a database chosen but not yet saved
 * already drives them.
 */
using Xamarin.Essentials;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using RalreTec.BRALEFENWebServiceDataTypes;

using TeltaNor.WebClient;

namespace TeltaNor.Model
{
    public class RouteCriteriaModel
    {
        public string DatabaseName { get; set; } = string.Empty;
        public Guid DownloadRoute_RouteGroup { get; set; } = Guid.Empty;
        public Guid DownloadRoute_Responsibility { get; set; } = Guid.Empty;

        DomainSigninModel m_oDomainSigninModel;
        // user selects "Any route group" and "Any route responsibility"
        public static Guid PickerOption_RouteGroup_All = new Guid("{47C1D2DC-291A-4228-9395-5D0135321DFE}");
        public static Guid PickerOption_RouteResponsibility_All = new Guid("{F964666E-9070-4B4A-B037-B3099DDF1414}");

        public RouteCriteriaModel(DomainSigninModel oDomainSigninModel)
        {
            m_oDomainSigninModel = oDomainSigninModel;
            // Settings are loaded only here, so changes made to AppReg after construction are not
            // seen until a new instance is made.
            LoadSettings();
        }

        public string Setting_DatabaseName
        {
            get => AppReg.DatabaseName;
            set => AppReg.DatabaseName = value;
        }

        public Guid Setting_DownloadRoute_RouteGroup
        {
            get
            {
                Guid gRouteGroup = AppReg.DownloadRoute_RouteGroup;
                if (gRouteGroup.Equals(Guid.Empty))
                {
                    // When no route group is stored, the selection defaults to "All".
                    gRouteGroup = PickerOption_RouteGroup_All;
                    // Writing the default back means a getter call changes AppReg, and the next
                    // read finds the 'All' option stored.
                    AppReg.DownloadRoute_RouteGroup = PickerOption_RouteGroup_All;
                }
                return gRouteGroup;
            }
            set => AppReg.DownloadRoute_RouteGroup = value;
        }

        public Guid Setting_DownloadRoute_Responsibility
        {
            get
            {
                Guid gResponsibility = AppReg.DownloadRoute_Responsibility;
                if (gResponsibility.Equals(Guid.Empty))
                {
                    // When no route responsibility is stored, the selection defaults to "All".
                    gResponsibility = PickerOption_RouteResponsibility_All;
                    // Same write-back as for the route group.
                    AppReg.DownloadRoute_Responsibility = PickerOption_RouteResponsibility_All;
                }
                return gResponsibility;
            }
            set => AppReg.DownloadRoute_Responsibility = value;
        }

        public async Task<List<UserDatabase>> GetDatabaseList()
        {
            return await m_oDomainSigninModel.GetDatabaseList();
        }

        public async Task<List<TblRouteGroup>> GetRouteGroupList()
        {
            return await m_oDomainSigninModel.GetRouteGroupList(DatabaseName);
        }

        public async Task<List<TblListRouteResponsibility>> GetRouteResponsibilityList()
        {
            return await m_oDomainSigninModel.GetRouteResponsibilityList(DatabaseName);
        }

        void LoadSettings()
        {
            DatabaseName = Setting_DatabaseName;
            DownloadRoute_RouteGroup = Setting_DownloadRoute_RouteGroup;
            DownloadRoute_Responsibility = Setting_DownloadRoute_Responsibility;
        }

        /// <summary>
        /// Writes the working values back; the route setters store whatever GUID is given,
        /// including Guid.Empty, which the getters later turn into the 'All' option.
        /// </summary>
        public void SaveSettings()
        {
            Setting_DatabaseName = DatabaseName;
            Setting_DownloadRoute_RouteGroup = DownloadRoute_RouteGroup;
            Setting_DownloadRoute_Responsibility = DownloadRoute_Responsibility;
        }
    }
}
