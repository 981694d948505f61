/*
 * Caches display strings and ordered option lists read from the database in static dictionaries
 * that the whole process shares. LoadResourceString fetches one resource's name, in the current or
 * fallback language, into MapResourceString. LoadResourceGroup queries a group's members in
 * sequence order and keeps only those whose string loaded, and each group-backed Load* method
 * caches that result in its own map on the first call. Three option lists are built from fixed
 * GUID lists instead. Get* methods read the caches without touching the database, so the matching
 * Load* call must come first; Clear drops every cache so that the next Load* calls query again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using TeltaNor.Service;
using TeltaNor.Model;

namespace TeltaNor.Utility
{
    /// <summary>
    /// All members are static, so every caller shares one set of caches and one set of lookup
    /// results for as long as the process runs.
    /// </summary>
    public class DbResourceUtility
    {
        /// <summary>
        /// Maps a resource GUID to its display name. Unlike the other maps, it starts non-null and
        /// is only emptied, never set to null, so lookups need no null check. A stored value may be
        /// null when the query returned no rows for that GUID.
        /// </summary>
        private static Dictionary<Guid, string> MapResourceString { get; set; } = new Dictionary<Guid, string>();

        /// <summary>
        /// Each option map starts null, meaning not loaded yet. A non-null map, even an empty one,
        /// counts as loaded and is not queried again until its Clear method sets the field back to
        /// null.
        /// </summary>
        private static Dictionary<short, Guid> MapVibeCalculatedSpeedType { get; set; } = null;
        /// <summary>
        /// Resource group GUID that is passed to LoadResourceGroup to fill the map above; the other
        /// Key* properties play the same role for their own maps.
        /// </summary>
        public static Guid KeyVibeCalculatedSpeedType { get; private set; } = Guid.Parse("{3C4FC3F2-6859-4AB3-86AB-AA848FF2708D}");

        private static Dictionary<short, Guid> MapVibeFrequencyType { get; set; } = null;
        public static Guid KeyVibeFrequencyType { get; private set; } = Guid.Parse("{D114C049-ED43-4B9A-A0C9-7123566888EF}");

        private static Dictionary<short, Guid> MapVibeFilterType { get; set; } = null;
        public static Guid KeyVibeFilterType { get; private set; } = Guid.Parse("{44ED18C4-A67B-40D4-86F2-8ADEEB4643E0}");

        private static Dictionary<short, Guid> MapVibeHighPassFilter { get; set; } = null;
        public static Guid KeyVibeHighPassFilter { get; private set; } = Guid.Parse("{00F72CD2-06ED-4FE5-AB14-4A2BC3AD4FA8}");

        private static Dictionary<short, Guid> MapVibeLinesResFFT { get; set; } = null;
        public static Guid KeyVibeLinesResFFT { get; private set; } = Guid.Parse("{09751068-E29E-4CB8-89A0-E48F2A9C1F77}");

        private static Dictionary<short, Guid> MapVibeLinesResFT { get; set; } = null;
        public static Guid KeyVibeLinesResFT { get; private set; } = Guid.Parse("{4211C984-2D39-4125-832F-1210442B9BE5}");

        private static Dictionary<short, Guid> MapVibeLinesResTime { get; set; } = null;
        public static Guid KeyVibeLinesResTime { get; private set; } = Guid.Parse("{B54B2F52-2309-49B3-A0CA-8D00A96CD973}");

        private static Dictionary<short, Guid> MapVibeWindowType { get; set; } = null;
        public static Guid KeyVibeWindowType { get; private set; } = Guid.Parse("{9816A591-1178-4968-8B12-919DF7C8B0C3}");

        private static Dictionary<short, Guid> MapVibeDetectionType { get; set; } = null;
        public static Guid KeyVibeDetectionType { get; private set; } = Guid.Parse("{815C7325-4821-4869-9022-F3D0C11CDB70}");

        /// <summary>
        /// This map and the next two have no Key* property, because their Load methods fill them
        /// from fixed GUID lists rather than from a resource group.
        /// </summary>
        private static Dictionary<short, Guid> MapVibeFrequencyRange { get; set; } = null;

        private static Dictionary<short, Guid> MapVibeDataSaveType { get; set; } = null;

        private static Dictionary<short, Guid> MapVibeSaveRawWaveFormType { get; set; } = null;

        private static Dictionary<short, Guid> MapPriority { get; set; } = null;
        public static Guid KeyPriority { get; private set; } = Guid.Parse("{2DFF2B0B-6B8A-46FE-8A62-0476A3782578}");
        private static Dictionary<short, Guid> MapProgress { get; set; } = null;
        public static Guid KeyProgress { get; private set; } = Guid.Parse("{DE2F1C7F-5001-423E-99F7-797BCD4D748D}");

        /// <summary>
        /// Maps a unit GUID to its unit text. It is filled by LoadUnitString, is separate from
        /// MapResourceString, and stays null until loaded.
        /// </summary>
        private static Dictionary<Guid, string> MapUnitString { get; set; } = null;

        /// <summary>
        /// Returns the group's resource GUIDs keyed by nSequence, loading each one's string into
        /// MapResourceString on the way. A null or closed connection gives an empty map, not null,
        /// so callers cache it as loaded. Any exception is logged and yields null; for example, two
        /// rows sharing one nSequence make Add throw.
        /// </summary>
        public static Dictionary<short, Guid> LoadResourceGroup(DBConnection oDBConnection, Guid gResourceGroup)
        {
            Dictionary<short, Guid> mapItem = new Dictionary<short, Guid>();
            try
            {
                if (oDBConnection == null || !oDBConnection.IsOpen())
                {
                    // NOP
                }
                else
                {
                    RecResource_ResourceGroup oRec_ResourceGroup = new RecResource_ResourceGroup(oDBConnection);
                    // Rows come sorted by nSequence, so the dictionary is filled in display order.
                    // The group GUID is passed in its string form as parameter $0.
                    var lstResource_ResourceGroup = (System.Collections.Generic.List<tblResource_ResourceGroupModel>)oRec_ResourceGroup.GetItems(
                        " WHERE gResourceGroup = $0 ORDER BY nSequence", new object[] { gResourceGroup.ToString() });
                    foreach (tblResource_ResourceGroupModel model in lstResource_ResourceGroup)
                    {
                        // Only members whose string load reports success are kept, so a failing
                        // string lookup drops that option from the list.
                        if (LoadResourceString( oDBConnection, model.gResource))
                        {
                            mapItem.Add(model.nSequence, model.gResource);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Returning null instead of the partly filled map lets the caching Load* methods
                // leave their field null and retry on the next call.
                mapItem = null;
                App.Logger.LogException(ex);
            }
            return mapItem;
        }


        /// <summary>
        /// Loads one resource name into MapResourceString unless it is already cached. Returns true
        /// when the entry was cached earlier, was loaded now, or when the connection is null or
        /// closed; in that last case nothing is added. Returns false only when the query throws.
        /// </summary>
        public static bool LoadResourceString(DBConnection oDBConnection, Guid gResource)
        {
            bool isSuccess = false;
            try
            {
                // The cache is checked first, so a resource that is already loaded succeeds
                // without needing a connection at all.
                if (! MapResourceString.ContainsKey(gResource) && oDBConnection != null && oDBConnection.IsOpen())
                {
                    RecResource oRecResource = new RecResource(oDBConnection);
                    // Fetches the rows for both the fallback language InvLangID and the current
                    // LangID in one query; the loop below picks between them.
                    var lstResource = (System.Collections.Generic.List<tblResourceModel>)oRecResource.GetItems(
                        " WHERE gPK = $0 and (nLangID = $1 or nLangID = $2)", new object[] { gResource.ToString(), App.InvLangID, App.LangID });
                    string szName = null;
                    // Each row overwrites szName, and the loop stops at the first current-language
                    // row. Example: rows returned as [InvLangID 'A', LangID 'B'] give 'B', and
                    // [LangID 'B', InvLangID 'A'] stop at 'B'. A lone InvLangID row gives its own
                    // text, and no rows leave szName null.
                    foreach (var model in lstResource) 
                    { 
                        szName = model.szName;
                        if ( model.nLangID == App.LangID)
                        {
                            break;
                        }
                    }
                    // The entry is added even when szName is null, so a resource with no rows is
                    // not queried again until ClearResourceString runs.
                    MapResourceString.Add(gResource, szName);
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                isSuccess = false;
                App.Logger.LogException(ex);
            }
            return isSuccess;
        }
        /// <summary>
        /// Returns empty text for a GUID that was never cached, but returns null for a GUID that
        /// was cached with no matching rows.
        /// </summary>
        public static string GetResourceString(Guid gResource)
        {
            if (!MapResourceString.ContainsKey(gResource))
            { return string.Empty; }

            return MapResourceString[gResource];
        }
        /// <summary>
        /// Empties the cache but keeps the instance. Option maps built earlier still list GUIDs
        /// whose strings are now gone until those maps are cleared and reloaded as well.
        /// </summary>
        public static void ClearResourceString()
        { MapResourceString?.Clear(); }
        /// <summary>
        /// Returns the cached map itself when it is loaded, so changes made by the caller alter the
        /// shared cache. Before loading, or after a failed load, a new empty map is returned on
        /// each call and nothing is cached.
        /// </summary>
        public static Dictionary<short, Guid> GetMapVibeCalculatedSpeedType()
        {
            return MapVibeCalculatedSpeedType ?? new Dictionary<short, Guid>();
        }
        /// <summary>
        /// Setting the field back to null after emptying it is what makes the next Load call query
        /// the database again. The other Clear* methods for option maps work the same way.
        /// </summary>
        public static void ClearVibeCalculatedSpeedType()
        {
            MapVibeCalculatedSpeedType?.Clear();
            MapVibeCalculatedSpeedType = null;
        }
        /// <summary>
        /// Queries only while the map is null. A failed LoadResourceGroup leaves it null, so the
        /// next call retries. A null or closed connection gives an empty map that counts as loaded
        /// and returns true. The other group-backed Load* methods follow this pattern with their
        /// own Key*.
        /// </summary>
        public static bool LoadVibeCalculatedSpeedType(DBConnection oDBConnection)
        {
            if (MapVibeCalculatedSpeedType == null)
            {
                MapVibeCalculatedSpeedType = LoadResourceGroup(oDBConnection, KeyVibeCalculatedSpeedType);
            }
            return MapVibeCalculatedSpeedType != null;
        }
        public static Dictionary<short, Guid> GetMapVibeFrequencyType()
        {
            return MapVibeFrequencyType ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeFrequencyType()
        {
            MapVibeFrequencyType?.Clear();
            MapVibeFrequencyType = null;
        }
        public static bool LoadVibeFrequencyType(DBConnection oDBConnection)
        {
            if (MapVibeFrequencyType == null)
            {
                MapVibeFrequencyType = LoadResourceGroup(oDBConnection, KeyVibeFrequencyType);
            }
            return MapVibeFrequencyType != null;
        }
        public static Dictionary<short, Guid> GetMapVibeFilterType()
        {
            return MapVibeFilterType ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeFilterType()
        {
            MapVibeFilterType?.Clear();
            MapVibeFilterType = null;
        }
        public static bool LoadVibeFilterType(DBConnection oDBConnection)
        {
            if (MapVibeFilterType == null)
            {
                MapVibeFilterType = LoadResourceGroup(oDBConnection, KeyVibeFilterType);
            }
            return MapVibeFilterType != null;
        }
        public static Dictionary<short, Guid> GetMapVibeHighPassFilter()
        {
            return MapVibeHighPassFilter ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeHighPassFilter()
        {
            MapVibeHighPassFilter?.Clear();
            MapVibeHighPassFilter = null;
        }
        public static bool LoadVibeHighPassFilter(DBConnection oDBConnection)
        {
            if (MapVibeHighPassFilter == null)
            {
                MapVibeHighPassFilter = LoadResourceGroup(oDBConnection, KeyVibeHighPassFilter);
            }
            return MapVibeHighPassFilter != null;
        }
        public static Dictionary<short, Guid> GetMapVibeLinesResFFT()
        {
            return MapVibeLinesResFFT ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeLinesResFFT()
        {
            MapVibeLinesResFFT?.Clear();
            MapVibeLinesResFFT = null;
        }
        public static bool LoadVibeLinesResFFT(DBConnection oDBConnection)
        {
            if (MapVibeLinesResFFT == null)
            {
                MapVibeLinesResFFT = LoadResourceGroup(oDBConnection, KeyVibeLinesResFFT);
            }
            return MapVibeLinesResFFT != null;
        }
        public static Dictionary<short, Guid> GetMapVibeLinesResFT()
        {
            return MapVibeLinesResFT ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeLinesResFT()
        {
            MapVibeLinesResFT?.Clear();
            MapVibeLinesResFT = null;
        }
        public static bool LoadVibeLinesResFT(DBConnection oDBConnection)
        {
            if (MapVibeLinesResFT == null)
            {
                MapVibeLinesResFT = LoadResourceGroup(oDBConnection, KeyVibeLinesResFT);
            }
            return MapVibeLinesResFT != null;
        }
        public static Dictionary<short, Guid> GetMapVibeLinesResTime()
        {
            return MapVibeLinesResTime ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeLinesResTime()
        {
            MapVibeLinesResTime?.Clear();
            MapVibeLinesResTime = null;
        }
        public static bool LoadVibeLinesResTime(DBConnection oDBConnection)
        {
            if (MapVibeLinesResTime == null)
            {
                MapVibeLinesResTime = LoadResourceGroup(oDBConnection, KeyVibeLinesResTime);
            }
            return MapVibeLinesResTime != null;
        }
        public static Dictionary<short, Guid> GetMapVibeWindowType()
        {
            return MapVibeWindowType ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeWindowType()
        {
            MapVibeWindowType?.Clear();
            MapVibeWindowType = null;
        }
        public static bool LoadVibeWindowType(DBConnection oDBConnection)
        {
            if (MapVibeWindowType == null)
            {
                MapVibeWindowType = LoadResourceGroup(oDBConnection, KeyVibeWindowType);
            }
            return MapVibeWindowType != null;
        }
        public static Dictionary<short, Guid> GetMapVibeDetectionType()
        {
            return MapVibeDetectionType ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeDetectionType()
        {
            MapVibeDetectionType?.Clear();
            MapVibeDetectionType = null;
        }
        public static bool LoadVibeDetectionType(DBConnection oDBConnection)
        {
            if (MapVibeDetectionType == null)
            {
                MapVibeDetectionType = LoadResourceGroup(oDBConnection, KeyVibeDetectionType);
            }
            return MapVibeDetectionType != null;
        }
        public static Dictionary<short, Guid> GetMapVibeFrequencyRange()
        {
            return MapVibeFrequencyRange ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeFrequencyRange()
        {
            MapVibeFrequencyRange?.Clear();
            MapVibeFrequencyRange = null;
        }
        /// <summary>
        /// Builds the list from fixed resource GUIDs instead of a group. Each GUID whose string
        /// load succeeds gets the next index, so the keys stay contiguous from 0 in listing order.
        /// For example, if the second GUID fails, the third becomes key 1.
        /// </summary>
        public static bool LoadVibeFrequencyRange(DBConnection oDBConnection)
        {
            try
            {
                if (MapVibeFrequencyRange == null)
                {
                    // index is incremented only after a successful Add, so when the list is built
                    // it also equals the number of entries.
                    short index = 0;
                    Guid gPK = Guid.Empty;
                    MapVibeFrequencyRange = new Dictionary<short, Guid>();

                    // The listing order here defines the keys that callers receive; inserting or
                    // removing a GUID shifts the key of every later entry.
                    gPK = Guid.Parse("{815C7325-4821-4869-9022-F3D0C11CDB70}");
                    // With a null or closed connection, LoadResourceString still returns true, so
                    // every GUID is listed and GetResourceString gives empty text for each one.
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-00000000015E}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-0000000001F4}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-000000000258}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-0000000002BC}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-000000000352}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-0000000003B6}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-0000000003E8}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-00000000041A}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-00000000044C}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-00000000047E}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-0000000004E2}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-000000000546}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-000000000578}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{F47F18FF-8187-44AD-0000-0000000005AA}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeFrequencyRange.Add(index++, gPK);
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, the partly built map is discarded so that the next call starts
                // over instead of keeping a short list.
                MapVibeFrequencyRange = null;
                App.Logger.LogException(ex);
            }
            return MapVibeFrequencyRange != null;
        }
        public static Dictionary<short, Guid> GetMapVibeDataSaveType()
        {
            return MapVibeDataSaveType ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeDataSaveType()
        {
            MapVibeDataSaveType?.Clear();
            MapVibeDataSaveType = null;
        }
        /// <summary>
        /// Uses the same fixed-list scheme as LoadVibeFrequencyRange, with five candidate GUIDs
        /// giving keys 0 to 4 when all of them load.
        /// </summary>
        public static bool LoadVibeDataSaveType(DBConnection oDBConnection)
        {
            try
            {
                if (MapVibeDataSaveType == null)
                {
                    short index = 0;
                    Guid gPK = Guid.Empty;
                    MapVibeDataSaveType = new Dictionary<short, Guid>();

                    gPK = Guid.Parse("{9EFD7A8A-1CAE-4C74-0000-000000000032}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeDataSaveType.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{9EFD7A8A-1CAE-4C74-0000-000000000064}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeDataSaveType.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{9EFD7A8A-1CAE-4C74-0000-0000000000C8}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeDataSaveType.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{9EFD7A8A-1CAE-4C74-0000-000000000226}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeDataSaveType.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{9EFD7A8A-1CAE-4C74-0000-000000000258}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeDataSaveType.Add(index++, gPK);
                    }
                }
            }
            catch (Exception ex)
            {
                MapVibeDataSaveType = null;
                App.Logger.LogException(ex);
            }
            return MapVibeDataSaveType != null;
        }
        public static Dictionary<short, Guid> GetMapVibeSaveRawWaveFormType()
        {
            return MapVibeSaveRawWaveFormType ?? new Dictionary<short, Guid>();
        }
        public static void ClearVibeSaveRawWaveFormType()
        {
            MapVibeSaveRawWaveFormType?.Clear();
            MapVibeSaveRawWaveFormType = null;
        }
        /// <summary>
        /// Uses the same fixed-list scheme with two candidates, so the map holds at most keys 0 and
        /// 1.
        /// </summary>
        public static bool LoadVibeSaveRawWaveFormType(DBConnection oDBConnection)
        {
            try
            {
                if (MapVibeSaveRawWaveFormType == null)
                {
                    short index = 0;
                    Guid gPK = Guid.Empty;
                    MapVibeSaveRawWaveFormType = new Dictionary<short, Guid>();

                    gPK = Guid.Parse("{93AF504D-CB95-4225-0000-000000000032}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeSaveRawWaveFormType.Add(index++, gPK);
                    }

                    gPK = Guid.Parse("{93AF504D-CB95-4225-0000-000000000064}");
                    if (LoadResourceString(oDBConnection, gPK))
                    {
                        MapVibeSaveRawWaveFormType.Add(index++, gPK);
                    }
                }
            }
            catch (Exception ex)
            {
                MapVibeSaveRawWaveFormType = null;
                App.Logger.LogException(ex);
            }
            return MapVibeSaveRawWaveFormType != null;
        }

        public static Dictionary<short, Guid> GetMapPriority()
        {
            return MapPriority ?? new Dictionary<short, Guid>();
        }
        public static void ClearPriority()
        {
            MapPriority?.Clear();
            MapPriority = null;
        }
        /// <summary>
        /// The priority and progress lists use the same group-backed caching as the vibration lists
        /// above.
        /// </summary>
        public static bool LoadPriority(DBConnection oDBConnection)
        {
            if (MapPriority == null)
            {
                MapPriority = LoadResourceGroup(oDBConnection, KeyPriority);
            }
            return MapPriority != null;
        }
        public static Dictionary<short, Guid> GetMapProgress()
        {
            return MapProgress ?? new Dictionary<short, Guid>();
        }
        public static void ClearProgress()
        {
            MapProgress?.Clear();
            MapProgress = null;
        }
        public static bool LoadProgress(DBConnection oDBConnection)
        {
            if (MapProgress == null)
            {
                MapProgress = LoadResourceGroup(oDBConnection, KeyProgress);
            }
            return MapProgress != null;
        }

        /// <summary>
        /// Loads unit texts for the current language, then fills gaps from the fallback language.
        /// The map is created before any query, so a null or closed connection leaves an empty map
        /// that counts as loaded and is not queried again until ClearUnitString.
        /// </summary>
        public static bool LoadUnitString(DBConnection oDBConnection)
        {
            bool isSuccess = false;
            try
            {
                if (MapUnitString == null)
                {
                    MapUnitString = new Dictionary<Guid, string>();
                    if (oDBConnection != null && oDBConnection.IsOpen())
                    {
                        RecUnitLanguage oRecUnitLanguage = new RecUnitLanguage(oDBConnection);
                        // Rows are added with Add, so each gPK must appear only once per language;
                        // a repeat throws, is logged, and makes the method return false.
                        var lstUnitLanguage = (System.Collections.Generic.List<tblUnitLanguageModel>)oRecUnitLanguage.GetItems(" WHERE nLangID = $0", new object[] { App.LangID });
                        foreach (var model in lstUnitLanguage)
                        {
                            MapUnitString.Add(model.gPK, model.szUnit);
                        }
                        // The fallback query runs only when the two language IDs differ, since
                        // otherwise it would return the same rows again.
                        if (App.LangID != App.InvLangID)
                        {
                            var lstInvUnitLanguage = (System.Collections.Generic.List<tblUnitLanguageModel>)oRecUnitLanguage.GetItems(" WHERE nLangID = $0", new object[] { App.InvLangID });
                            // Fallback rows are merged only when there are more of them than
                            // current-language rows. Example: 40 current and 45 fallback rows
                            // merge the units missing from the current set, while 40 and 40 merge
                            // nothing, even if the two sets cover different units.
                            if (lstInvUnitLanguage.Count > lstUnitLanguage.Count)
                            {
                                foreach (var model in lstInvUnitLanguage)
                                {
                                    // Current-language text wins: a fallback row is added only for
                                    // a unit GUID that is not already present.
                                    if (!MapUnitString.ContainsKey(model.gPK))
                                    {
                                        MapUnitString.Add(model.gPK, model.szUnit);
                                    }
                                }
                            }
                        }
                    }
                }
                // Once the map exists this is true, including when the connection was unusable and
                // the map stayed empty.
                isSuccess = MapUnitString != null;
            }
            catch (Exception ex)
            {
                isSuccess = false;
                App.Logger.LogException(ex);
            }
            return isSuccess;
        }
        /// <summary>
        /// Returns empty text both before LoadUnitString has run and for a unit GUID that has no
        /// entry.
        /// </summary>
        public static string GetUnitString(Guid gUnit)
        {
            string szUnit = string.Empty;
            if (MapUnitString != null && MapUnitString.ContainsKey(gUnit))
            {
                szUnit = MapUnitString[gUnit];
            }
            return szUnit;
        }
        public static void ClearUnitString()
        {
            MapUnitString?.Clear();
            MapUnitString = null;
        }

        /// <summary>
        /// Resets every cache, the two string maps first. Each option map goes back to null, so its
        /// next Load call queries again, and the fixed-list maps rebuild their indexes from 0.
        /// </summary>
        public static void Clear()
        {
            ClearResourceString();
            ClearUnitString();
            ClearVibeCalculatedSpeedType();
            ClearVibeFrequencyType();
            ClearVibeFilterType();
            ClearVibeHighPassFilter();
            ClearVibeLinesResFFT();
            ClearVibeLinesResFT();
            ClearVibeLinesResTime();
            ClearVibeWindowType();
            ClearVibeDetectionType();
            ClearVibeFrequencyRange();
            ClearVibeDataSaveType();
            ClearVibeSaveRawWaveFormType();
            ClearPriority();
            ClearProgress();
        }
        public static async Task<bool> Load()
        {
            return await Task.FromResult<bool>(true).ConfigureAwait(false);
        }
    }
}
