/*
 * Reads and updates the route hierarchy kept in a route folder's database, where each row carries
 * a hierarchy id string (szHier) and one row lies under another when its id starts with the
 * other's id. RouteHierModel offers static queries over a DBConnection: listing rows, finding
 * ancestors, resolving a scanned barcode to points in the open route or to other route folders,
 * counting point states into Statistics, and bulk reset or skip. Bulk operations wrap each row in
 * a RouteHierObjectModel, whose properties read and write straight through to that row until Save
 * writes it back. RouteModel holds the first context and version rows of one folder and refreshes
 * its Statistics after Load and Reset. Most methods return an empty result or false when the
 * connection is null or not open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TeltaNor.Service;
using TeltaNor.Utility;
using TeltaNor.Utility.FileAccess;
using Xamarin.Forms;

namespace TeltaNor.Model
{
    /// <summary>
    /// Static entry points; callers pass an already opened connection and keep ownership of it,
    /// except GetRoutesForBarcode, which opens and closes its own connection for each folder it
    /// inspects.
    /// </summary>
    public class RouteHierModel
    {
        /// <summary>
        /// Wraps every row of the route table, of all object types, in a RouteHierObjectModel, in
        /// the order GetItems yields them; a null or closed connection gives an empty list rather
        /// than null.
        /// </summary>
        public static List<RouteHierObjectModel> GetRouteHierObjects(DBConnection oDBConnection)
        {
            List<RouteHierObjectModel> listModel = new List<RouteHierObjectModel>();
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecRoute oRecRoute = new RecRoute(oDBConnection);
                foreach (tblRouteModel oTblRouteObject in oRecRoute.GetItems())
                {
                    listModel.Add(new RouteHierObjectModel(oTblRouteObject));
                }
            }
            return listModel;
        }

        /// <summary>
        /// Returns the rows above strHier: instr(...) = 1 keeps rows whose szHier is a prefix of
        /// strHier, the &lt;&gt; drops the row itself and the type test drops route objects. For
        /// example, with rows A, AB and AB12 and strHier AB12, rows A and AB come back. A null
        /// strHier is searched as an empty string.
        /// </summary>
        public static List<tblRouteModel> GetAscendantObjects(DBConnection oDBConnection, string strHier)
        {
            List<tblRouteModel> listModel = new List<tblRouteModel>();
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecRoute oRecRoute = new RecRoute(oDBConnection);
                // The arguments after the clause fill $0 and $1 in order, so $0 is the route
                // object type and $1 is the given hierarchy id.
                string strWhere = " WHERE instr($1, szHier) = 1 AND szHier <> $1 AND gObjType <> $0";
                listModel = oRecRoute.GetItems(strWhere, ObjDefUtility.ObjectRoute.ToString(), strHier ?? string.Empty).ToList();
            }
            return listModel;
        }

        /// <summary>
        /// Never throws: any exception from the lookup is logged and null is returned, so callers
        /// must handle null as well as a model with no points.
        /// </summary>
        public static BarcodeSearchModel GetPointsForBarcode(DBConnection oDBConnection, string strBarcode)
        {
            BarcodeSearchModel model = null;

            try
            {
                model = DoGetPointsForBarcode(oDBConnection, strBarcode);
            }
            catch (Exception ex)
            {
                model = null;
                App.Logger.LogException(ex);
            }

            return model;
        }

        /// <summary>
        /// Builds the scan result in two steps: collect points according to
        /// AppReg.NavigationAfterScan, then settle FirstAcceptablePoint. gFirstPoint tracks the
        /// first point found under any barcode-bearing object whatever its state;
        /// FirstAcceptablePoint is the first one passing the position rule, where
        /// PositionAfterScan.FirstPoint accepts any point and otherwise only a not-done point
        /// qualifies, a null collection state counting as not done.
        /// </summary>
        private static BarcodeSearchModel DoGetPointsForBarcode(DBConnection oDBConnection, string strBarcode)
        {
            BarcodeSearchModel model = new BarcodeSearchModel(strBarcode)
            {
                Barcode = strBarcode
            };

            Guid gFirstPoint = Guid.Empty;
            // With a null or closed connection the model is returned holding only the barcode and
            // no points.
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecRoute oRecRoute = new RecRoute(oDBConnection);
                string strWhere = " WHERE szBarcode = $0";

                // Every row whose szBarcode equals the scan, of any object type; more than one row
                // can match, and each one is searched below.
                var listModel = oRecRoute.GetItems(strWhere, strBarcode ?? string.Empty);
                if (AppReg.NavigationAfterScan == Constant.NavigationAfterScan.PointsUnderTarget)
                {
                    // restrict to points under scanned object
                    foreach (tblRouteModel oTblRouteObject in listModel)
                    {
                        // LIKE with the object's szHier plus % matches every id starting with it,
                        // e.g. AB gives AB1 and AB12 but not A, limited here to point rows.
                        string strPlusAny = " WHERE szHier LIKE $1 AND gObjType = $0";

                        foreach (tblRouteModel oTblRoute in
                            oRecRoute.GetItems(strPlusAny, ObjDefUtility.ObjectPoint.ToString(), oTblRouteObject.szHier + "%"))
                        {
                            model.Points.Add(new Guid(oTblRoute.gPK.ToByteArray()));
                            if (Guid.Empty == gFirstPoint)
                            {
                                gFirstPoint = oTblRoute.gPK;
                            }

                            // Only the first point passing the rule is kept; later points still go
                            // into Points.
                            if (Guid.Empty == model.FirstAcceptablePoint)
                            {
                                if (AppReg.PositionAfterScan == Constant.PositionAfterScan.FirstPoint ||
                                    ObjDefUtility.IsCollectionStateNotDone(
                                        oTblRoute.nCollectionState ?? ObjDefUtility.CollectionStateNotDone))
                                {
                                    model.FirstAcceptablePoint = oTblRoute.gPK;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // restrict to points within route branches receiving barcode-bearing object
                    foreach (tblRouteModel oPointObject in
                        oRecRoute.GetItems(" WHERE gObjType = $0", ObjDefUtility.ObjectPoint.ToString()))
                    {
                        // Every point of the route is added here before the branch test, so in
                        // this mode Points holds all points and only gFirstPoint and
                        // FirstAcceptablePoint are restricted to branches under a barcode-bearing
                        // object.
                        model.Points.Add(new Guid(oPointObject.gPK.ToByteArray()));
                        // are we done yet?
                        if (Guid.Empty == gFirstPoint || Guid.Empty == model.FirstAcceptablePoint)
                        {
                            // iterate objects with barcode to see if point is in target branches 
                            foreach (tblRouteModel oTblRouteObject in listModel)
                            {
                                // In-memory, case-insensitive prefix test in place of the LIKE
                                // query of the other mode; a point counts when its szHier starts
                                // with any matched object's szHier.
                                if (IsDescendant(oTblRouteObject.szHier, oPointObject.szHier))
                                {
                                    if (Guid.Empty == gFirstPoint)
                                    {
                                        gFirstPoint = oPointObject.gPK;
                                    }

                                    if (Guid.Empty == model.FirstAcceptablePoint)
                                    {
                                        if (AppReg.PositionAfterScan == Constant.PositionAfterScan.FirstPoint ||
                                            ObjDefUtility.IsCollectionStateNotDone(
                                                oPointObject.nCollectionState ?? ObjDefUtility.CollectionStateNotDone))
                                        {
                                            model.FirstAcceptablePoint = oPointObject.gPK;
                                        }
                                    }
                                }

                                // are we done yet?
                                if (Guid.Empty != gFirstPoint && Guid.Empty != model.FirstAcceptablePoint)
                                {
                                    // Once both values are set, this loop stops and the outer
                                    // check skips the branch test for all later points, which are
                                    // still added to Points.
                                    break;
                                }
                            }
                        }
                    }
                }

                // No point lay under any barcode-bearing object, or no row had the barcode at all,
                // so the model is reset.
                if (Guid.Empty == gFirstPoint)
                {
                    model.Reset();
                }
                else
                {
                    if (model.Points.Count > 0)
                    {
                        // When no point passed the position rule, for example every matching point
                        // already collected while PositionAfterScan is not FirstPoint, the first
                        // matching point is used instead, so a barcode that reaches any point
                        // always yields a target.
                        if (Guid.Empty == model.FirstAcceptablePoint)
                        {
                            model.FirstAcceptablePoint = gFirstPoint;
                        }
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Searches every other route folder for the barcode and maps folder name to the route name
        /// from that folder's first context row. A folder is listed only if its database version is
        /// current and some barcode-bearing object there has at least one point under it; the
        /// current AppReg.RouteFolder is passed over, compared ignoring case. Any exception clears
        /// the whole map, so the result is either complete or empty.
        /// </summary>
        public static Dictionary<string, string> GetRoutesForBarcode(string strBarcode)
        {
            Dictionary<string, string> dictRoutes = new Dictionary<string, string>();

            try
            {
                DataAccess oDataAccess = new DataAccess();
                foreach (string strFolder in oDataAccess.GetRouteFolderList(oDataAccess.AppDataPath))
                {
                    if (!AppReg.RouteFolder.Equals(strFolder,
                            StringComparison.OrdinalIgnoreCase))
                    {
                        // Each folder gets its own connection, opened here and closed in the
                        // finally below before the next folder is tried.
                        using (DBConnection oDBConnection = App.OpenRouteDB(strFolder, true))
                        {
                            try
                            {
                                if (oDBConnection != null && oDBConnection.IsOpen())
                                {
                                    if (RouteModel.CheckRouteDbVersion(oDBConnection))
                                    {
                                        RecRoute oRecRoute = new RecRoute(oDBConnection);
                                        string strWhere = " WHERE szBarcode = $0";
                                        foreach (tblRouteModel oTblRouteObject in oRecRoute.GetItems(strWhere, strBarcode ?? string.Empty))
                                        {
                                            string strPlusAny = " WHERE szHier LIKE $1 AND gObjType = $0";
                                            // Count() > 0 only tests whether the object has any
                                            // point at or under it.
                                            if (oRecRoute.GetItems(strPlusAny,
                                                    ObjDefUtility.ObjectPoint.ToString(), oTblRouteObject.szHier + "%").Count() > 0)
                                            {
                                                RecContext oRecContext =
                                                    new RecContext(oDBConnection);
                                                foreach (tblContextModel oContext in oRecContext.GetItems())
                                                {
                                                    // Only the first context row names the route; the
                                                    // break after this loop also leaves the barcode
                                                    // loop, so a folder is added at most once.
                                                    dictRoutes.Add(strFolder, oContext.szRoute);
                                                    break;
                                                }

                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A folder whose version row is missing or not current is
                                        // passed over; the finally still closes its connection.
                                        continue;
                                    }
                                }
                            }
                            finally
                            {
                                oDBConnection.SafeClose();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dictRoutes.Clear();
                App.Logger.LogException(ex);
            }

            return dictRoutes;
        }

        /// <summary>
        /// Case-insensitive prefix test in which an id counts as its own descendant: AB with ab12
        /// or AB gives true, AB with A gives false.
        /// </summary>
        private static bool IsDescendant(string strBranchHierId, string strDescendantHierId)
        {
            return strDescendantHierId.StartsWith(strBranchHierId, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Counts of points by collection state and by alarm status, filled from a list of
        /// hierarchy rows or copied from another instance.
        /// </summary>
        public class Statistics
        {
            public Statistics()
            {
                // empty
            }

            /// <summary>
            /// Copy constructor; oSrc must not be null, since Update reads its fields.
            /// </summary>
            public Statistics(Statistics oSrc)
            {
                Update(oSrc);
            }

            public int PointCount { get; set; }
            public int CollectionStateNotDoneCount { get; set; }
            public int CollectionStateCompletedCount { get; set; }
            public int CollectionStateSkippedCount { get; set; }
            public int StatusNoneCount { get; set; }
            public int StatusNormalCount { get; set; }
            public int StatusCautionCount { get; set; }
            public int StatusCriticalCount { get; set; }
            public int StatusUndeterminedCount { get; set; }
            public int StatusAttentionCount { get; set; }

            public double Completion
            {
                get { return GetCompletion(); }
            }

            /// <summary>
            /// Percentage of points completed, rounded to two decimals: 3 completed of 7 points
            /// gives 300 / 7 = 42.857, returned as 42.86. With no completed points it returns 0
            /// without dividing, which also covers a PointCount of 0.
            /// </summary>
            public double GetCompletion()
            {
                double dCompletion = 0;
                if (CollectionStateCompletedCount > 0)
                {
                    dCompletion = Math.Round(((double)CollectionStateCompletedCount * 100) / PointCount, 2);
                }

                return dCompletion;
            }

            public void Reset()
            {
                PointCount = 0;
                CollectionStateNotDoneCount = 0;
                CollectionStateCompletedCount = 0;
                CollectionStateSkippedCount = 0;
                StatusNoneCount = 0;
                StatusNormalCount = 0;
                StatusCautionCount = 0;
                StatusCriticalCount = 0;
                StatusUndeterminedCount = 0;
                StatusAttentionCount = 0;
            }

            /// <summary>
            /// Recounts from scratch and ignores non-point rows. Each point adds to at most one
            /// collection-state counter, tested in the order not done, completed, skipped, and to
            /// at most one status counter in the order none, normal, caution, critical,
            /// undetermined, attention; a point matching nothing in a group is still in PointCount,
            /// so that group's counters can sum to less than PointCount.
            /// </summary>
            public void Update(List<RouteHierObjectModel> oListModel)
            {
                Reset();

                foreach (RouteHierObjectModel oModel in oListModel)
                {
                    if (oModel.IsPoint)
                    {
                        ++PointCount;

                        if (oModel.IsCollectionStateNotDone)
                        {
                            ++CollectionStateNotDoneCount;
                        }
                        else
                        {
                            if (oModel.IsCollectionStateCompleted)
                            {
                                ++CollectionStateCompletedCount;
                            }
                            else
                            {
                                if (oModel.IsCollectionStateSkipped)
                                {
                                    ++CollectionStateSkippedCount;
                                }
                            }
                        }

                        if (oModel.IsStatusNone)
                        {
                            ++StatusNoneCount;
                        }
                        else
                        {
                            if (oModel.IsStatusNormal)
                            {
                                ++StatusNormalCount;
                            }
                            else
                            {
                                if (oModel.IsStatusCaution)
                                {
                                    ++StatusCautionCount;
                                }
                                else
                                {
                                    if (oModel.IsStatusCritical)
                                    {
                                        ++StatusCriticalCount;
                                    }
                                    else
                                    {
                                        if (oModel.IsStatusUndetermined)
                                        {
                                            ++StatusUndeterminedCount;
                                        }
                                        else
                                        {
                                            if (oModel.IsStatusAttention)
                                            {
                                                ++StatusAttentionCount;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Copies all counters from oSrc. The self check matters: Reset runs first, so copying
            /// from this same instance would leave every counter at zero.
            /// </summary>
            public void Update(Statistics oSrc)
            {
                if (oSrc != this)
                {
                    Reset();

                    PointCount = oSrc.PointCount;
                    CollectionStateNotDoneCount = oSrc.CollectionStateNotDoneCount;
                    CollectionStateCompletedCount = oSrc.CollectionStateCompletedCount;
                    CollectionStateSkippedCount = oSrc.CollectionStateSkippedCount;
                    StatusNoneCount = oSrc.StatusNoneCount;
                    StatusNormalCount = oSrc.StatusNormalCount;
                    StatusCautionCount = oSrc.StatusCautionCount;
                    StatusCriticalCount = oSrc.StatusCriticalCount;
                    StatusUndeterminedCount = oSrc.StatusUndeterminedCount;
                    StatusAttentionCount = oSrc.StatusAttentionCount;
                }
            }
        }

        /// <summary>
        /// Reads every route row and counts its points; a null or closed connection yields all
        /// zeros.
        /// </summary>
        public static Statistics GetRouteHierStatistics(DBConnection oDBConnection)
        {
            Statistics oModel = new Statistics();
            oModel.Update(GetRouteHierObjects(oDBConnection));
            return oModel;
        }

        /// <summary>
        /// Returns every point whose collection state differs from not done to that state through
        /// RouteHierObjectModel.Reset. Rows with a null state fail the SQL &lt;&gt; comparison and
        /// are not returned, which agrees with a null state already reading as not done. The result
        /// is true whenever the connection is open, whatever each point's own reset returned.
        /// </summary>
        public static bool Reset(DBConnection oDBConnection)
        {
            bool bSuccess = false;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecRoute oRecRoute = new RecRoute(oDBConnection);
                foreach (tblRouteModel oTblRouteObject in oRecRoute.GetItems(
                    " WHERE gObjType = $0 AND nCollectionState <> $1",
                    ObjDefUtility.ObjectPoint.ToString(),
                    ObjDefUtility.CollectionStateNotDone))
                {
                    RouteHierObjectModel oObjectModel = new RouteHierObjectModel(oTblRouteObject);
                    // shouldn't be, but this is just a favor
                    if (oObjectModel.IsPoint && !oObjectModel.IsCollectionStateNotDone)
                    {
                        oObjectModel.Reset(oDBConnection);
                    }
                }
                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// Skips every point under the nearest non-route ancestor of strHier, saving strNote as
        /// each point's reading note. With no such ancestor nothing is skipped, yet the result is
        /// still true; it is false only for a null or closed connection, and failures of single
        /// Skip calls do not change it.
        /// </summary>
        public static bool SkipAllForPoint(DBConnection oDBConnection, string strHier, string strNote = null)
        {
            bool bSuccess = false;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                // find closest asset
                string strAssetHier = string.Empty;
                List<tblRouteModel> ascendants = GetAscendantObjects(oDBConnection, strHier);
                // Keeps the szHier of the last row GetAscendantObjects returns, so which ancestor
                // is chosen depends on the order the query yields rows.
                foreach (tblRouteModel oTblRouteObject in ascendants)
                {
                    // last assignment will be lowest in hierarchy => from lowest to highest
                    strAssetHier = oTblRouteObject.szHier;
                }

                if (!string.IsNullOrEmpty(strAssetHier) && oDBConnection != null && oDBConnection.IsOpen())
                {
                    // get points below asset
                    RecRoute oRecRoute = new RecRoute(oDBConnection);
                    // Points whose szHier starts with the chosen ancestor's id, so the point given
                    // by strHier is skipped together with the other points under that ancestor.
                    string strWhere = " WHERE szHier LIKE $1 AND gObjType = $0";
                    foreach (tblRouteModel oTblRouteObject in
                        oRecRoute.GetItems(strWhere, ObjDefUtility.ObjectPoint.ToString(), strAssetHier + "%"))
                    {
                        RouteHierObjectModel oObjectModel = new RouteHierObjectModel(oTblRouteObject);
                        // shouldn't be, but this is just a favor
                        if (oObjectModel.IsPoint)
                        {
                            oObjectModel.Skip(oDBConnection, strNote);
                        }
                    }
                }

                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// Stores gCurrentPoint, which may be null, in the first context row only; with no context
        /// row, a closed connection or an exception the result is false.
        /// </summary>
        public static bool SetCurrentPoint(DBConnection oDBConnection, Guid? gCurrentPoint)
        {
            bool bSuccess = false;
            try
            {
                if (oDBConnection != null && oDBConnection.IsOpen())
                {
                    RecContext oRecContext = new RecContext(oDBConnection);
                    foreach (tblContextModel oContext in oRecContext.GetItems())
                    {
                        oContext.gCurrentPoint = gCurrentPoint;
                        bSuccess = oRecContext.UpdateItem(oContext);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                App.Logger.LogException(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// Reads gCurrentPoint from the first context row; returns null when there is no row, the
        /// connection is unusable or reading fails, so null alone cannot tell an unset point from a
        /// failure.
        /// </summary>
        public static Guid? GetCurrentPoint(DBConnection oDBConnection)
        {
            Guid? gCurrentPoint = null;

            try
            {
                if (oDBConnection != null && oDBConnection.IsOpen())
                {
                    RecContext oRecContext = new RecContext(oDBConnection);
                    foreach (tblContextModel oContext in oRecContext.GetItems())
                    {
                        gCurrentPoint = oContext.gCurrentPoint;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                gCurrentPoint = null;
                App.Logger.LogException(ex);
            }

            return gCurrentPoint;
        }
    }

    /// <summary>
    /// Wraps one route-table row; the state, user and time properties read and write that row
    /// directly, so changes reach the database only when Save writes the whole row back.
    /// </summary>
    public class RouteHierObjectModel
    {
        private tblRouteModel m_oTblRouteObject;

        public RouteHierObjectModel(tblRouteModel oTblRouteObject)
        {
            m_oTblRouteObject = oTblRouteObject;
        }

        public tblRouteModel TblModel
        {
            get => m_oTblRouteObject;
            private set => m_oTblRouteObject = value;
        }

        public Guid PK
        {
            get { return m_oTblRouteObject.gPK; }
        }

        public DateTime? Current
        {
            get { return m_oTblRouteObject.dtCurrent; }
            set { m_oTblRouteObject.dtCurrent = value; }
        }

        public string User
        {
            get { return m_oTblRouteObject.szUser; }
            set { m_oTblRouteObject.szUser = value; }
        }

        public Guid ObjectType
        {
            get { return m_oTblRouteObject.gObjType; }
        }

        public bool IsRoute
        {
            get { return ObjDefUtility.IsRoute(ObjectType); }
        }

        public bool IsEquipment
        {
            get { return ObjDefUtility.IsEquipment(ObjectType); }
        }

        public bool IsComponent
        {
            get { return ObjDefUtility.IsComponent(ObjectType); }
        }

        public bool IsSubcomponent
        {
            get { return ObjDefUtility.IsSubcomponent(ObjectType); }
        }

        public bool IsPoint
        {
            get { return ObjDefUtility.IsPoint(ObjectType); }
        }

        public short HierLevel
        {
            get { return m_oTblRouteObject.nDepth; }
        }

        public string HierId
        {
            get { return m_oTblRouteObject.szHier; }
        }

        public string ID
        {
            get { return m_oTblRouteObject.szID; }
        }

        public string Description
        {
            get { return m_oTblRouteObject.szDescription; }
        }

        public string Title
        {
            get { return m_oTblRouteObject.szID + " " + m_oTblRouteObject.szDescription; }
        }

        /// <summary>
        /// Marks the point skipped inside one transaction, committed only when both the reading
        /// note and the row save succeed. The earlier state is stored only when the point is not
        /// already skipped, so skipping twice keeps the first stored state for Resume. The
        /// in-memory row keeps the new values even when nothing is committed.
        /// </summary>
        public virtual bool Skip(DBConnection oDBConnection, string strNote = null)
        {
            bool bSuccess = false;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                using (DBTransaction oDBTransaction = oDBConnection.BeginSafeTransaction())
                {
                    App oApp = (App)Application.Current;
                    if (!IsCollectionStateSkipped)
                    {
                        PreSkippedCollectionState = CollectionState;
                        CollectionState = ObjDefUtility.CollectionStateSkipped;
                    }

                    // The collector name comes from the app's current user; with no user it is
                    // stored as an empty string.
                    User = oApp.User == null ? string.Empty : oApp.User.CollectedBy;
                    Current = DateTime.Now;

                    // SaveReadingNote runs first because it can replace Current with the note's
                    // time, which Save then writes; && stops before Save when the note fails.
                    bSuccess = SaveReadingNote(oDBConnection, strNote) && Save(oDBConnection);
                    if (bSuccess)
                    {
                        oDBTransaction.Commit();
                    }
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// An empty or null note is a no-op success. Otherwise it loads the point's note through a
        /// PointModel set up with this row's key as its only entry, sets the text and saves; if the
        /// note cannot be loaded the result is false, and exceptions are logged and give false.
        /// </summary>
        public bool SaveReadingNote(DBConnection oDBConnection, string strNote)
        {
            bool bSuccess = false;
            try
            {
                if (!string.IsNullOrEmpty(strNote))
                {
                    PointModel oPointModel = new PointModel();
                    List<Guid> listRoutePK = new List<Guid>();
                    listRoutePK.Add(new Guid(PK.ToByteArray()));
                    oPointModel.Init(listRoutePK, listRoutePK[0]);
                    if (oPointModel.LoadReadingNote(oDBConnection))
                    {
                        oPointModel.SetReadingNote(strNote);
                        Current = oPointModel.Current;
                        bSuccess = oPointModel.SaveReadingNote(oDBConnection);
                    }
                }
                else
                {
                    bSuccess = true;
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                App.Logger.LogException(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// Restores the state stored by Skip, which reads as not done when none was stored, and
        /// writes the row without a transaction. A point that is not skipped is left alone and true
        /// is returned; connection checks are left to Save, which returns false for a null or
        /// closed connection.
        /// </summary>
        public bool Resume(DBConnection oDBConnection)
        {
            bool bSuccess = false;
            if (IsCollectionStateSkipped)
            {
                CollectionState = PreSkippedCollectionState;
                Current = DateTime.Now;
                bSuccess = Save(oDBConnection);
            }
            else
            {
                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// DoReset changes the point through PointModel, outside this wrapper, so Load then rereads
        /// the row to pick up those changes; Load does not run when DoReset fails.
        /// </summary>
        public virtual bool Reset(DBConnection oDBConnection)
        {
            return DoReset(oDBConnection) && Load(oDBConnection);
        }

        /// <summary>
        /// Loads the point through a PointModel keyed by this row's key alone, resets it and saves
        /// it; true only when both load and save succeed, false on any exception, which is logged.
        /// </summary>
        public virtual bool DoReset(DBConnection oDBConnection)
        {
            bool bSucess = false;
            try
            {
                PointModel oPointModel = new PointModel();
                List<Guid> listRoutePK = new List<Guid>();
                listRoutePK.Add(new Guid(PK.ToByteArray()));
                oPointModel.Init(listRoutePK, listRoutePK[0]);
                if (oPointModel.Load(oDBConnection))
                {
                    oPointModel.Reset(false);
                    if (oPointModel.Save(oDBConnection, false))
                    {
                        bSucess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                bSucess = false;
                App.Logger.LogException(ex);
            }

            return bSucess;
        }

        /// <summary>
        /// Replaces the wrapped row with the stored row of the same gPK; false only for a null or
        /// closed connection or an exception.
        /// </summary>
        public virtual bool Load(DBConnection oDBConnection)
        {
            bool bSuccess = false;
            try
            {
                if (oDBConnection != null && oDBConnection.IsOpen())
                {
                    RecRoute oRecRoute = new RecRoute(oDBConnection);
                    m_oTblRouteObject = oRecRoute.GetItem(m_oTblRouteObject.gPK);
                    bSuccess = true;
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                App.Logger.LogException(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// Writes every field of the wrapped row through RecRoute.UpdateItem and returns its
        /// result; false for a null or closed connection or an exception.
        /// </summary>
        public virtual bool Save(DBConnection oDBConnection)
        {
            bool bSuccess = false;
            try
            {
                if (oDBConnection != null && oDBConnection.IsOpen())
                {
                    RecRoute oRecRoute = new RecRoute(oDBConnection);
                    bSuccess = oRecRoute.UpdateItem(m_oTblRouteObject);
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                App.Logger.LogException(ex);
            }

            return bSuccess;
        }

        public Guid AlarmStatus
        {
            // A row with no alarm status reads as StatusNone, so IsStatusNone is true for it and
            // Statistics counts it there.
            get { return m_oTblRouteObject.gAlarmStatus ?? ObjDefUtility.StatusNone; }
        }

        public bool IsStatusNone
        {
            get { return ObjDefUtility.IsStatusNone(AlarmStatus); }
        }

        public bool IsStatusUndetermined
        {
            get { return ObjDefUtility.IsStatusUndetermined(AlarmStatus); }
        }

        public bool IsStatusNormal
        {
            get { return ObjDefUtility.IsStatusNormal(AlarmStatus); }
        }

        public bool IsStatusCaution
        {
            get { return ObjDefUtility.IsStatusCaution(AlarmStatus); }
        }

        public bool IsStatusCritical
        {
            get { return ObjDefUtility.IsStatusCritical(AlarmStatus); }
        }

        public bool IsStatusAttention
        {
            get { return ObjDefUtility.IsStatusAttention(AlarmStatus); }
        }

        public short CollectionState
        {
            // A null state reads as not done, the same default the barcode search and the bulk
            // Reset rely on.
            get { return m_oTblRouteObject.nCollectionState ?? ObjDefUtility.CollectionStateNotDone; }
            set { m_oTblRouteObject.nCollectionState = value; }
        }

        public short PreSkippedCollectionState
        {
            // Defaults to not done, so Resume on a point that never stored an earlier state
            // returns it to not done.
            get { return m_oTblRouteObject.nPreSkippedState ?? ObjDefUtility.CollectionStateNotDone; }
            set { m_oTblRouteObject.nPreSkippedState = value; }
        }

        public bool IsCollectionStateNotDone
        {
            get { return ObjDefUtility.IsCollectionStateNotDone(CollectionState); }
        }

        public bool IsCollectionStateCompleted
        {
            get { return ObjDefUtility.IsCollectionStateCompleted(CollectionState); }
        }

        public bool IsCollectionStateSkipped
        {
            get { return ObjDefUtility.IsCollectionStateSkipped(CollectionState); }
        }

        public bool IsCollectionStateIncompleted
        {
            get { return ObjDefUtility.IsCollectionStateIncompleted(CollectionState); }
        }

        /// <summary>
        /// True when this row lies at or under strHierId, by a case-insensitive prefix test on its
        /// own HierId; strHierId must not be null.
        /// </summary>
        public bool IsDescendant(string strHierId)
        {
            return HierId.StartsWith(strHierId, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    ///     This encapsulates a route folder's context and version records, plus integrity and statistics. Not
    ///     all of the secondary supporting tables end up in here, just the ones needed by the app.
    /// </summary>
    public class RouteModel
    {
        /// <summary>
        /// First context and version rows of the folder's database, null until Load reads them; the
        /// properties below fall back to empty, Guid.Empty, MinValue or -1 while they are null.
        /// </summary>
        private tblContextModel m_oTblContext = null;
        private tblVersionModel m_oTblVersion = null;

        /// <summary>
        /// Updated in place rather than replaced, so references held to this instance see later
        /// counts.
        /// </summary>
        public RouteHierModel.Statistics Statistics { get; set; } = new RouteHierModel.Statistics();


        /// <summary>
        /// Only records the folder; nothing is read until Load.
        /// </summary>
        public RouteModel(string strRouteFolder)
        {
            Folder = strRouteFolder;
        }

        /// <summary>
        /// Reads the first context and version rows; success needs both. Statistics are refreshed
        /// only when the database version is current, so an outdated folder can still load
        /// successfully while its counts stay unchanged.
        /// </summary>
        public virtual bool Load(DBConnection oDBConnection)
        {
            bool bSuccess = false;
            try
            {
                m_oTblContext = GetRouteContext(oDBConnection);
                m_oTblVersion = GetRouteDbVersion(oDBConnection);
                bSuccess = m_oTblContext != null && m_oTblVersion != null;
                if (IsCurrentDbVersion)
                {
                    Statistics.Update(RouteHierModel.GetRouteHierStatistics(oDBConnection));
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                App.Logger.LogException(ex);
            }

            return bSuccess;
        }

        public string Folder { get; private set; }

        public string PK
        {
            get
            {
                // The B format puts braces around the hyphenated hex digits, then ToUpper makes
                // the letters upper case.
                return m_oTblContext == null
                    ? string.Empty
                    : m_oTblContext.gPK.ToString("B").ToUpper();
            }
        }

        public string Database
        {
            get { return m_oTblContext == null ? string.Empty : m_oTblContext.szDatabase; }
        }

        public Guid DatabasePK
        {
            get { return m_oTblContext == null ? Guid.Empty : m_oTblContext.gDatabase; }
        }

        public string Route
        {
            get { return m_oTblContext == null ? string.Empty : m_oTblContext.szRoute; }
        }

        public string RoutePK
        {
            get
            {
                return m_oTblContext == null
                    ? string.Empty
                    : m_oTblContext.gRoute.ToString("B").ToUpper();
            }
        }

        public DateTime Created
        {
            get { return m_oTblContext == null ? DateTime.MinValue : m_oTblContext.dtCreated; }
        }

        public int FirmwareVersion
        {
            get { return m_oTblContext == null ? -1 : m_oTblContext.iFirmwareVersion; }
        }

        public Guid Session
        {
            get { return m_oTblContext == null ? Guid.Empty : m_oTblContext.gSession; }
            // Writes without a null check; only Reset calls it, after IsCurrentDbVersion has
            // confirmed the context row is loaded.
            private set { m_oTblContext.gSession = value; }
        }

        public bool IsCurrentDbVersion
        {
            // Needs both rows: a current version row alone does not count while the context row is
            // missing.
            get { return m_oTblContext != null && CheckRouteDbVersion(m_oTblVersion); }
        }

        public double Completion
        {
            get { return Statistics.Completion; }
        }

        public int Version
        {
            get { return m_oTblVersion == null ? -1 : m_oTblVersion.iDBVersion; }
        }

        /// <summary>
        /// Works only on a current database: resets all points, recounts, then writes a fresh
        /// session key to the context row and mirrors it here. If the session write fails the
        /// result is false although the points are already reset and the counts updated.
        /// </summary>
        public bool Reset(DBConnection oDBConnection)
        {
            bool bSuccess = false;
            if (IsCurrentDbVersion && RouteHierModel.Reset(oDBConnection))
            {
                Statistics.Update(RouteHierModel.GetRouteHierStatistics(oDBConnection));
                Guid gSession = Guid.NewGuid();
                if (SetSession(oDBConnection, gSession))
                {
                    Session = gSession;
                    bSuccess = true;
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Writes gSession to the first context row only; false when there is no context row, the
        /// connection is unusable or the update throws.
        /// </summary>
        public static bool SetSession(DBConnection oDBConnection, Guid gSession)
        {
            bool bSuccess = false;
            try
            {
                if (oDBConnection != null && oDBConnection.IsOpen())
                {
                    RecContext oRecContext = new RecContext(oDBConnection);
                    foreach (tblContextModel oContext in oRecContext.GetItems())
                    {
                        oContext.gSession = gSession;
                        bSuccess = oRecContext.UpdateItem(oContext);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                App.Logger.LogException(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// The app's route folder is cleared only after a successful delete and only when it names
        /// this folder; this comparison is ordinal and case-sensitive.
        /// </summary>
        public void Delete()
        {
            DataAccess dataAccess = new DataAccess();
            if (dataAccess.DeleteFolder(Folder, true))
            {
                if (Folder.Equals(AppReg.RouteFolder))
                {
                    App.SetAppRouteFolder(string.Empty);
                }
            }
        }

        /// <summary>
        /// First context row, or null when the table is empty or the connection is null or closed.
        /// </summary>
        public static tblContextModel GetRouteContext(DBConnection oDBConnection)
        {
            tblContextModel oContext = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecContext oRecContext = new RecContext(oDBConnection);
                foreach (tblContextModel oRow in oRecContext.GetItems())
                {
                    oContext = oRow;
                    break;
                }
            }

            return oContext;
        }

        /// <summary>
        /// First version row, or null when the table is empty or the connection is null or closed.
        /// </summary>
        public static tblVersionModel GetRouteDbVersion(DBConnection oDBConnection)
        {
            tblVersionModel oVersion = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecVersion oRecVersion = new RecVersion(oDBConnection);
                foreach (tblVersionModel oRow in oRecVersion.GetItems())
                {
                    oVersion = oRow;
                    break;
                }
            }

            return oVersion;
        }

        /// <summary>
        /// A missing version row counts as not current; otherwise VersionDBInspectMT.IsCurrent
        /// decides from iDBVersion.
        /// </summary>
        public static bool CheckRouteDbVersion(tblVersionModel oTblVersion)
        {
            return oTblVersion != null && VersionDBInspectMT.IsCurrent(oTblVersion.iDBVersion);
        }

        /// <summary>
        /// Reads the version row first, so a null or closed connection gives false.
        /// </summary>
        public static bool CheckRouteDbVersion(DBConnection oDBConnection)
        {
            return CheckRouteDbVersion(GetRouteDbVersion(oDBConnection));
        }
    }

    /// <summary>
    /// Plain data holder for one route entry; every member starts as an empty string or Guid.Empty.
    /// </summary>
    public class ServerRouteModel
    {
        public Guid PK { get; set; } = Guid.Empty;
        public string RouteId { get; set; } = string.Empty;
        public string RouteDescription { get; set; } = string.Empty;
        public Guid RouteGroup { get; set; } = Guid.Empty;
        public Guid Responsibility { get; set; } = Guid.Empty;
    }
}
