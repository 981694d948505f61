// Replacement for the BRALEFEN data server (BRALEFENDataService.asmx, SOAP namespace http://vendor.example/BRALEFENDataService/1203),
// doing the real work: its databases, routes and mobile users are SQLite files in its data folder (seeded on first start from
// Route.sql, Demo.sql and Seed.sql); it answers the app's SQL, exports and imports route databases, and moves files.
// Start: dotnet run --project stubs/BRALEFENDataService -- --port 5123 [--data <folder>] [--stdin]
//   --port 0 takes a free port; the endpoint URL is printed on the first line; --stdin stops the server when stdin ends.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Data.Sqlite;
using SoapCore;
using TeltaNor.Droid.BRALEFENDataService;

string Arg(string strName, string strDefault) { int i = Array.IndexOf(args, strName); return i >= 0 && i + 1 < args.Length ? args[i + 1] : strDefault; }
Server.Data = Path.GetFullPath(Arg("--data", Path.Combine(AppContext.BaseDirectory, "Data")));
Server.Seed();
var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.UseUrls($"http://127.0.0.1:{Arg("--port", "5123")}");
builder.Services.AddSoapCore();
builder.Services.AddHttpContextAccessor();
builder.Services.AddSingleton<IBRALEFENDataService, Server>();
var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<IBRALEFENDataService>(o =>
{
    o.Path = "/BRALEFENDataService/BRALEFENDataService.asmx";
    o.CaseInsensitivePath = true;
    o.EncoderOptions = new[] { new SoapEncoderOptions() };
    o.SoapSerializer = SoapSerializer.XmlSerializer;
});
await app.StartAsync();
Console.WriteLine(app.Services.GetRequiredService<Microsoft.AspNetCore.Hosting.Server.IServer>().Features
    .Get<IServerAddressesFeature>().Addresses.First() + "/BRALEFENDataService/BRALEFENDataService.asmx");
Console.WriteLine($"Data: {Server.Data}");
if (args.Contains("--stdin"))
    _ = Task.Run(() => { while (Console.ReadLine() is string s && s != "quit") { } app.Lifetime.StopApplication(); });
await app.WaitForShutdownAsync();

[ServiceContract(Namespace = Server.NS), XmlSerializerFormat]
public interface IBRALEFENDataService
{
    [OperationContract(Action = Server.NS + "/Initialize")] BoolPacket Initialize();
    [OperationContract(Action = Server.NS + "/UnInitialize")] void UnInitialize();
    [OperationContract(Action = Server.NS + "/GetDatabaseList")] StringPacket GetDatabaseList();
    [OperationContract(Action = Server.NS + "/GetMobileUserList")] StringPacket GetMobileUserList(int nTimeout);
    [OperationContract(Action = Server.NS + "/LogIn")] BoolPacket LogIn(string strDatabase);
    [OperationContract(Action = Server.NS + "/GetGenericList")] StringPacket GetGenericList(string strDBName, int iMaxRecords, string strObjectId, string strSql, int nTimeout, string strLanguage, bool bAdmin);
    [OperationContract(Action = Server.NS + "/ExportRoute")] StringPacket ExportRoute(string strDBName, string strRoute, string strDriver, uint iDownloadMethod, int iMaxFileSize, bool bDownloadEmptyRoute);
    [OperationContract(Action = Server.NS + "/ImportRoute")] BoolPacket ImportRoute(string strDBName, string strImportDirectory, string strDriver, uint iDownloadMethod, int iMaxFileSize, string strReadingUserIDPrefix, string strReadingUserIDSuffix, string strImageDirectory, string strDocumentDirectory, bool bUpdateDueStatuses, bool bGenerateWorkOrd, string strWorkOrdStart, string strWorkOrdEnd);
    [OperationContract(Action = Server.NS + "/CreateImportRouteDirectory")] StringPacket CreateImportRouteDirectory(string strDBName, string strRoutes, string strDriver);
    [OperationContract(Action = Server.NS + "/DownloadFile")] ByteArrayPacket DownloadFile(string strDBName, string strFileName);
    [OperationContract(Action = Server.NS + "/DownloadFile1")] ByteArrayPacket DownloadFile1(string strDBName, string strFileName);
    [OperationContract(Action = Server.NS + "/UploadFile")] BoolPacket UploadFile(string strDBName, byte[] byteFile, string strFileName);
    [OperationContract(Action = Server.NS + "/UploadFile1")] BoolPacket UploadFile1(string strDBName, byte[] byteFile, string strFileName);
    [OperationContract(Action = Server.NS + "/DeleteDirectory")] BoolPacket DeleteDirectory(string strDBName, string strDirectory, bool bRecursive);
}

public class Server(IHttpContextAccessor oHttp) : IBRALEFENDataService
{
    public const string NS = "http://vendor.example/BRALEFENDataService/1203";
    const string c_strCookie = "ASP.NET_SessionId", c_strRouteType = "833D60D1-428A-40B3-0000-00000000047E", c_strPointType = "833D60D1-428A-40B3-0000-00000000041A";
    static readonly string[] s_arrReadingData = { "ReadingDataFloat", "ReadingDataBool", "ReadingDataText", "ReadingDataDateTime", "ReadingDataSelectionOption", "ReadingDataVibe", "ReadingFile" };
    static readonly ConcurrentDictionary<string, string> s_dictSession = new();
    public static string Data;
    static string ServerDb => Path.Combine(Data, "Server.db3");

    public static void Seed()
    {
        if (File.Exists(ServerDb))
            return;
        Directory.CreateDirectory(Path.Combine(Data, "Databases"));
        File.Delete(Path.Combine(Data, "Databases", "DEMO.db3"));
        using (var oCon = Open(Path.Combine(Data, "Databases", "DEMO.db3")))
            foreach (string strFile in new[] { "Db/Route.sql", "Db/Demo.sql", "Seed.sql" })
                Exec(oCon, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, strFile)));
        using var oSrv = Open(ServerDb + ".new");
        Exec(oSrv, @"CREATE TABLE UserDatabase (gPK TEXT NOT NULL PRIMARY KEY, szName TEXT NOT NULL UNIQUE COLLATE NOCASE, szFile TEXT NOT NULL);
            CREATE TABLE MobileUser (gPK TEXT NOT NULL PRIMARY KEY, szSID TEXT NOT NULL, szUserName TEXT NOT NULL, szPin TEXT NOT NULL, bMobileAdmin BIT NOT NULL);
            INSERT INTO UserDatabase VALUES ('5E0000D0-0000-4000-8000-000000000001', 'DEMO', 'Databases/DEMO.db3');
            INSERT INTO MobileUser VALUES ('5E0000D1-0000-4000-8000-000000000001', 'S-1-5-21-1000-1001', 'inspector', $p1, 0),
                ('5E0000D1-0000-4000-8000-000000000002', 'S-1-5-21-1000-1002', 'supervisor', $p2, 1);",
            ("$p1", Pin("1234")), ("$p2", Pin("4321")));
        oSrv.Close();
        File.Move(ServerDb + ".new", ServerDb);
    }

    // The app keeps the PIN as the UTF-8 decoding of its SHA-256 digest.
    static string Pin(string strPin) => Encoding.UTF8.GetString(SHA256.HashData(Encoding.UTF8.GetBytes(strPin)));

    static SqliteConnection Open(string strFile)
    {
        var oCon = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = strFile, Pooling = false }.ToString());
        oCon.Open();
        oCon.CreateCollation("GUID", (a, b) => string.CompareOrdinal(a.Trim('{', '}').ToUpperInvariant(), b.Trim('{', '}').ToUpperInvariant()));
        return oCon;
    }

    static SqliteCommand Cmd(SqliteConnection oCon, string strSql, params (string, object)[] arrArg)
    {
        var oCmd = oCon.CreateCommand();
        oCmd.CommandText = strSql;
        foreach (var (strName, oValue) in arrArg)
            oCmd.Parameters.AddWithValue(strName, oValue ?? DBNull.Value);
        return oCmd;
    }

    static int Exec(SqliteConnection oCon, string strSql, params (string, object)[] arrArg) => Cmd(oCon, strSql, arrArg).ExecuteNonQuery();
    static long Scalar(SqliteConnection oCon, string strSql, params (string, object)[] arrArg) => Convert.ToInt64(Cmd(oCon, strSql, arrArg).ExecuteScalar() ?? 0L);

    // Rows as a JSON array of objects keyed by column name; BIT columns as true/false.
    static string Json(SqliteConnection oCon, string strSql, int iMax = int.MaxValue, params (string, object)[] arrArg)
    {
        var lstRow = new List<Dictionary<string, object>>();
        using var oReader = Cmd(oCon, strSql, arrArg).ExecuteReader();
        while (lstRow.Count < iMax && oReader.Read())
        {
            var dictRow = new Dictionary<string, object>();
            for (int i = 0; i < oReader.FieldCount; i++)
                dictRow[oReader.GetName(i)] = oReader.IsDBNull(i) ? null :
                    string.Equals(oReader.GetDataTypeName(i), "BIT", StringComparison.OrdinalIgnoreCase) ? oReader.GetInt64(i) != 0 : oReader.GetValue(i);
            lstRow.Add(dictRow);
        }
        return JsonSerializer.Serialize(lstRow);
    }

    static string DbFile(string strDB, out string strGuid)
    {
        using var oCon = Open(ServerDb);
        using var oReader = Cmd(oCon, "SELECT gPK, szFile FROM UserDatabase WHERE szName = $n", ("$n", strDB)).ExecuteReader();
        if (!oReader.Read())
            throw new Exception($"Unknown database <{strDB}>.");
        strGuid = oReader.GetString(0);
        return Path.Combine(Data, oReader.GetString(1));
    }

    // Paths go to the app in Windows form (it splits them at '\'); only paths inside the data folder are served.
    static string Win(string strPath) => strPath.Replace('/', '\\');
    static string Local(string strWin)
    {
        string strPath = Path.GetFullPath(strWin.Replace('\\', '/'));
        if (!strPath.StartsWith(Data + "/", StringComparison.Ordinal))
            throw new IOException($"<{strWin}> is outside the server's folders.");
        return strPath;
    }

    T Run<T>(Func<T, T> fnWork, bool bSession = true, [System.Runtime.CompilerServices.CallerMemberName] string strFunc = null) where T : Packet, new()
    {
        var oPacket = new T { requestedFunc = strFunc, bSucceed = true };
        try
        {
            if (bSession && !s_dictSession.ContainsKey(oHttp.HttpContext.Request.Cookies[c_strCookie] ?? ""))
                throw new Exception("No session: call Initialize first.");
            return fnWork(oPacket);
        }
        catch (Exception ex)
        {
            oPacket.bSucceed = false;
            oPacket.message = ex.Message;
            return oPacket;
        }
    }

    public BoolPacket Initialize() => Run<BoolPacket>(o =>
    {
        string strSession = Guid.NewGuid().ToString("N");
        s_dictSession[strSession] = "";
        oHttp.HttpContext.Response.Cookies.Append(c_strCookie, strSession, new CookieOptions { HttpOnly = true, Path = "/" });
        o.value = true;
        return o;
    }, false);

    public void UnInitialize()
    {
        s_dictSession.TryRemove(oHttp.HttpContext.Request.Cookies[c_strCookie] ?? "", out _);
        oHttp.HttpContext.Response.Cookies.Delete(c_strCookie);
    }

    public StringPacket GetDatabaseList() => Run<StringPacket>(o =>
    {
        using var oCon = Open(ServerDb);
        o.value = Json(oCon, "SELECT gPK, szName FROM UserDatabase ORDER BY szName");
        return o;
    });

    public StringPacket GetMobileUserList(int nTimeout) => Run<StringPacket>(o =>
    {
        using var oCon = Open(ServerDb);
        o.value = Json(oCon, "SELECT gPK, szSID, szUserName, szPin, bMobileAdmin FROM MobileUser ORDER BY szUserName");
        return o;
    });

    public BoolPacket LogIn(string strDatabase) => Run<BoolPacket>(o =>
    {
        DbFile(strDatabase, out _);
        s_dictSession[oHttp.HttpContext.Request.Cookies[c_strCookie]] = strDatabase;
        o.value = true;
        return o;
    });

    // The app's SQL names its views [MaintApp].[vw…]: the database is attached as MaintApp, read-only.
    public StringPacket GetGenericList(string strDBName, int iMaxRecords, string strObjectId, string strSql, int nTimeout, string strLanguage, bool bAdmin) => Run<StringPacket>(o =>
    {
        using var oCon = Open(":memory:");
        Exec(oCon, "ATTACH DATABASE $f AS MaintApp", ("$f", DbFile(strDBName, out _)));
        Exec(oCon, "PRAGMA query_only = 1");
        o.value = Json(oCon, strSql, iMaxRecords > 0 ? iMaxRecords : int.MaxValue);
        return o;
    });

    // Writes Export/<id>/InspectMTData/Route/Route.db3 holding the route's hierarchy and all it refers to, in parts of
    // iMaxFileSize bytes (Route.db3__000000, …) when larger; answers the paths ';'-separated, "" for a route without points
    // (in any version asked, as the app probes the versions it knows while the answer is "").
    public StringPacket ExportRoute(string strDBName, string strRoute, string strDriver, uint iDownloadMethod, int iMaxFileSize, bool bDownloadEmptyRoute) => Run<StringPacket>(o =>
    {
        string strMaster = DbFile(strDBName, out string strDBGuid);
        string strRoot = Path.Combine(Data, "Export", Guid.NewGuid().ToString("N")), strDir = Path.Combine(strRoot, "InspectMTData", "Route");
        string strFile = Path.Combine(strDir, "Route.db3");
        Directory.CreateDirectory(strDir);
        long lPoints;
        using (var oCon = Open(strFile))
        {
            Exec(oCon, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Db", "Route.sql")));
            Exec(oCon, "ATTACH DATABASE $f AS m", ("$f", strMaster));
            string strHier = null, strDesc = null, strObj = null;
            using (var oReader = Cmd(oCon, "SELECT szHier, szDescription, gObj FROM m.Route WHERE gObjType = $t AND szID = $id", ("$t", c_strRouteType), ("$id", strRoute)).ExecuteReader())
                if (oReader.Read())
                    (strHier, strDesc, strObj) = (oReader.GetString(0), oReader.GetString(1), oReader.GetString(2));
            if (strHier == null)
                throw new Exception($"Route <{strRoute}> not found in database <{strDBName}>.");
            Exec(oCon, "BEGIN");
            Exec(oCon, "INSERT INTO Route SELECT * FROM m.Route WHERE szHier = $h OR substr(szHier, 1, length($h) + 1) = $h || '.'", ("$h", strHier));
            Exec(oCon, @"INSERT INTO Route_Param SELECT * FROM m.Route_Param WHERE gRoute IN (SELECT gPK FROM Route);
                INSERT INTO ReadingParamFloat SELECT * FROM m.ReadingParamFloat WHERE gPK IN (SELECT gParam FROM Route_Param);
                INSERT INTO ReadingParamBool SELECT * FROM m.ReadingParamBool WHERE gPK IN (SELECT gParam FROM Route_Param);
                INSERT INTO ReadingParamText SELECT * FROM m.ReadingParamText WHERE gPK IN (SELECT gParam FROM Route_Param);
                INSERT INTO ReadingParamDateTime SELECT * FROM m.ReadingParamDateTime WHERE gPK IN (SELECT gParam FROM Route_Param);
                INSERT INTO ReadingParamSelectionGroup SELECT * FROM m.ReadingParamSelectionGroup WHERE gPK IN (SELECT gParam FROM Route_Param);
                INSERT INTO ReadingParamVibe SELECT * FROM m.ReadingParamVibe WHERE gPK IN (SELECT gParam FROM Route_Param);
                INSERT INTO SelectionGroup SELECT * FROM m.SelectionGroup WHERE gPK IN (SELECT gSelectionGroup FROM ReadingParamSelectionGroup);
                INSERT INTO SelectionOption SELECT * FROM m.SelectionOption WHERE gSelectionGroup IN (SELECT gPK FROM SelectionGroup);
                INSERT INTO Reading SELECT * FROM m.Reading WHERE bHistory = 1 AND gRoute IN (SELECT gPK FROM Route);
                INSERT INTO PointNote SELECT * FROM m.PointNote WHERE gRoute IN (SELECT gPK FROM Route);
                INSERT INTO PointFile SELECT * FROM m.PointFile WHERE gRoute IN (SELECT gPK FROM Route);
                INSERT INTO PointFileData SELECT * FROM m.PointFileData WHERE gPK IN (SELECT gPointFileData FROM PointFile);
                INSERT INTO WorkHist SELECT * FROM m.WorkHist WHERE gObj IN (SELECT gObj FROM Route);
                INSERT INTO PreDefNote SELECT * FROM m.PreDefNote;
                INSERT INTO OpState SELECT * FROM m.OpState;
                INSERT INTO Resource SELECT * FROM m.Resource;
                INSERT INTO ResourceGroup SELECT * FROM m.ResourceGroup;
                INSERT INTO Resource_ResourceGroup SELECT * FROM m.Resource_ResourceGroup;
                INSERT INTO Unit SELECT * FROM m.Unit;
                INSERT INTO UnitLanguage SELECT * FROM m.UnitLanguage;
                INSERT INTO UnitCategory SELECT * FROM m.UnitCategory;
                INSERT INTO Unit_UnitCategory SELECT * FROM m.Unit_UnitCategory;"
                + string.Concat(s_arrReadingData.Select(t => $"INSERT INTO {t} SELECT * FROM m.{t} WHERE gReading IN (SELECT gPK FROM Reading);")));
            Exec(oCon, @"INSERT INTO Context (gPK, szDatabase, gDatabase, szRoute, gRoute, dtCreated, iFirmwareVersion, gSession, iFirstDayOfWeek, szNote)
                VALUES ($pk, $db, $gdb, $route, $groute, $now, 0, $session, 1, '')",
                ("$pk", Guid.NewGuid().ToString().ToUpper()), ("$db", strDBName), ("$gdb", strDBGuid), ("$route", strDesc), ("$groute", strObj),
                ("$now", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")), ("$session", Guid.NewGuid().ToString().ToUpper()));
            Exec(oCon, "COMMIT");
            lPoints = Scalar(oCon, "SELECT count(*) FROM Route WHERE gObjType = $t", ("$t", c_strPointType));
        }
        if (lPoints == 0 && !bDownloadEmptyRoute)
        {
            Directory.Delete(strRoot, true);
            o.value = "";
            return o;
        }
        if (iDownloadMethod != 109)
        {
            Directory.Delete(strRoot, true);
            o.ErrorCode = 1000;
            throw new Exception($"Route database version {iDownloadMethod} is not supported.");
        }
        var lstFile = new List<string> { strFile };
        byte[] arrByte = File.ReadAllBytes(strFile);
        if (iMaxFileSize > 0 && arrByte.Length > iMaxFileSize)
        {
            lstFile.Clear();
            for (int iPos = 0; iPos < arrByte.Length; iPos += iMaxFileSize)
            {
                lstFile.Add($"{strFile}__{lstFile.Count:D6}");
                File.WriteAllBytes(lstFile[^1], arrByte[iPos..Math.Min(arrByte.Length, iPos + iMaxFileSize)]);
            }
            File.Delete(strFile);
        }
        o.value = string.Join(";", lstFile.Select(Win));
        return o;
    });

    ByteArrayPacket Download(string strDBName, string strFileName, string strFunc) => Run<ByteArrayPacket>(o =>
    {
        DbFile(strDBName, out _);
        o.buffer = File.ReadAllBytes(Local(strFileName));
        o.status = o.buffer.Length;
        o.message = strFileName;
        return o;
    }, true, strFunc);
    public ByteArrayPacket DownloadFile(string strDBName, string strFileName) => Download(strDBName, strFileName, nameof(DownloadFile));
    public ByteArrayPacket DownloadFile1(string strDBName, string strFileName) => Download(strDBName, strFileName, nameof(DownloadFile1));

    public BoolPacket DeleteDirectory(string strDBName, string strDirectory, bool bRecursive) => Run<BoolPacket>(o =>
    {
        DbFile(strDBName, out _);
        Directory.Delete(Local(strDirectory), bRecursive);
        o.value = true;
        return o;
    });

    public StringPacket CreateImportRouteDirectory(string strDBName, string strRoutes, string strDriver) => Run<StringPacket>(o =>
    {
        DbFile(strDBName, out _);
        string strDir = Path.Combine(Data, "Import", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strDir);
        o.value = Win(strDir);
        return o;
    });

    // Stores the bytes under an import directory; UploadFile1 answers the count stored in ErrorCode.
    BoolPacket Upload(string strDBName, byte[] byteFile, string strFileName, string strFunc) => Run<BoolPacket>(o =>
    {
        DbFile(strDBName, out _);
        string strPath = Local(strFileName);
        if (!strPath.StartsWith(Path.Combine(Data, "Import") + "/", StringComparison.Ordinal))
            throw new IOException($"<{strFileName}> is not in an import directory.");
        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
        File.WriteAllBytes(strPath, byteFile ?? Array.Empty<byte>());
        o.value = true;
        if (strFunc == nameof(UploadFile1))
            o.ErrorCode = byteFile?.Length ?? 0;
        return o;
    }, true, strFunc);
    public BoolPacket UploadFile(string strDBName, byte[] byteFile, string strFileName) => Upload(strDBName, byteFile, strFileName, nameof(UploadFile));
    public BoolPacket UploadFile1(string strDBName, byte[] byteFile, string strFileName) => Upload(strDBName, byteFile, strFileName, nameof(UploadFile1));

    // Joins uploaded parts, then takes each uploaded Route.db3 into the database: its current readings (as history, with
    // the user id prefix and suffix), reading notes, the points' last values and the work requests. The message is the
    // statistics record the app shows: [2] points imported … [16] existing work requests, [17] text.
    public BoolPacket ImportRoute(string strDBName, string strImportDirectory, string strDriver, uint iDownloadMethod, int iMaxFileSize, string strReadingUserIDPrefix, string strReadingUserIDSuffix, string strImageDirectory, string strDocumentDirectory, bool bUpdateDueStatuses, bool bGenerateWorkOrd, string strWorkOrdStart, string strWorkOrdEnd) => Run<BoolPacket>(o =>
    {
        string strMaster = DbFile(strDBName, out _), strDir = Local(strImportDirectory);
        foreach (var oGroup in Directory.GetFiles(strDir, "*__??????", SearchOption.AllDirectories).GroupBy(f => f[..f.LastIndexOf("__", StringComparison.Ordinal)]))
        {
            using (var oOut = File.Create(oGroup.Key))
                foreach (string strPart in oGroup.OrderBy(f => f, StringComparer.Ordinal))
                    oOut.Write(File.ReadAllBytes(strPart));
            foreach (string strPart in oGroup)
                File.Delete(strPart);
        }
        long[] arrStat = new long[17];
        var lstText = new List<string>();
        foreach (string strFile in Directory.GetFiles(strDir, "Route.db3", SearchOption.AllDirectories))
        {
            using var oCon = Open(strMaster);
            Exec(oCon, "ATTACH DATABASE $f AS up", ("$f", strFile));
            long lVersion = Scalar(oCon, "SELECT iDBVersion FROM up.Version");
            if (lVersion != 109)
                throw new Exception($"Route database version {lVersion} is not supported.");
            (string, object) oPoint = ("$t", c_strPointType);
            using (var oReader = Cmd(oCon, @"SELECT count(*), sum(nCollectionState IN (1, 2, 3)), sum(coalesce(nCollectionState, 0) = 0), sum(nCollectionState = 2),
                    sum(gAlarmStatus = 'A7F317C9-6A99-4A0F-0000-000000000096'), sum(gAlarmStatus = 'A7F317C9-6A99-4A0F-0000-0000000000C8'),
                    sum(gAlarmStatus = 'A7F317C9-6A99-4A0F-0000-0000000000FA'), sum(gAlarmStatus = 'A7F317C9-6A99-4A0F-0000-000000000258'),
                    sum(gAlarmStatus = 'A7F317C9-6A99-4A0F-0000-000000000064'), sum(gAlarmStatus IS NULL OR gAlarmStatus = 'A7F317C9-6A99-4A0F-0000-000000000032'),
                    sum(gPK NOT IN (SELECT gPK FROM main.Route))
                    FROM up.Route WHERE gObjType = $t", oPoint).ExecuteReader())
            {
                oReader.Read();
                int[] arrPos = { 0, 2, 6, 7, 10, 11, 12, 13, 14, 15, 4 };
                for (int i = 1; i < arrPos.Length; i++)
                    arrStat[arrPos[i]] += oReader.IsDBNull(i) ? 0 : oReader.GetInt64(i);
            }
            const string c_strReadings = "SELECT gPK FROM up.Reading WHERE bHistory = 0 AND gRoute IN (SELECT gPK FROM main.Route)";
            Exec(oCon, "BEGIN");
            arrStat[3] += Scalar(oCon, "SELECT count(*) FROM up.Reading WHERE bHistory = 0");
            arrStat[9] += Scalar(oCon, "SELECT count(*) FROM up.Reading WHERE bHistory = 0 AND gRoute NOT IN (SELECT gPK FROM main.Route)");
            arrStat[5] += Exec(oCon, $@"INSERT OR IGNORE INTO Reading SELECT gPK, gRoute, 1, dtCollected, coalesce($pre, '') || szUser || coalesce($suf, ''), nCollectionState, gOpState
                FROM up.Reading WHERE gPK IN ({c_strReadings})", ("$pre", strReadingUserIDPrefix), ("$suf", strReadingUserIDSuffix));
            foreach (string strTable in s_arrReadingData)
                Exec(oCon, $"INSERT OR IGNORE INTO {strTable} SELECT * FROM up.{strTable} WHERE gReading IN ({c_strReadings})");
            Exec(oCon, "INSERT OR REPLACE INTO ReadingNote SELECT * FROM up.ReadingNote WHERE gRoute IN (SELECT gPK FROM main.Route)");
            Exec(oCon, @"UPDATE Route SET dtPrevious = u.dtCurrent, gPrevAlarmStatus = u.gAlarmStatus
                FROM (SELECT gPK, dtCurrent, gAlarmStatus FROM up.Route WHERE gObjType = $t AND nCollectionState = 1) AS u WHERE Route.gPK = u.gPK", oPoint);
            arrStat[16] += Scalar(oCon, "SELECT count(*) FROM up.WorkReq WHERE gPK IN (SELECT gPK FROM main.WorkReq)");
            arrStat[8] += Scalar(oCon, "SELECT count(*) FROM up.WorkReq WHERE gPK NOT IN (SELECT gPK FROM main.WorkReq)");
            Exec(oCon, "INSERT OR REPLACE INTO WorkReq SELECT * FROM up.WorkReq");
            Exec(oCon, "COMMIT");
            lstText.Add("Route " + Cmd(oCon, "SELECT szRoute FROM up.Context").ExecuteScalar()?.ToString().Replace(',', ' ') + " imported");
        }
        if (lstText.Count == 0)
            throw new Exception($"No route database in <{strImportDirectory}>.");
        Directory.Delete(strDir, true);
        o.value = true;
        o.message = $"{strDBName.Replace(',', ' ')},{lstText.Count}," + string.Join(",", arrStat.Skip(2).Take(15)) + "," + string.Join("; ", lstText) + ".";
        return o;
    });
}
