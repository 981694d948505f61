/*
 * Installs a bundled demo route database when settings ask for one and no route folder exists yet.
 * The embedded resource is written to a temp file, then moved as the database file into a newly
 * generated route folder.
 */
using System.IO;
using TeltaNor.Utility;
using TeltaNor.Utility.FileAccess;

namespace TeltaNor.Model
{
    public static class DbDemo
    {
        public static void CreateRouteIfAppropriate()
        {
            if (!AppReg.IsDemoRouteNeeded)
            {
                Fx.Attn();
                return;
            }

            var da = new DataAccess();

            if (da.GetRouteFolderList(da.AppDataPath).Count > 0)
            {
                Fx.Attn();
                return;
            }

            var dir = da.CreateTmpFolder();
            if (string.IsNullOrWhiteSpace(dir))
            {
                throw new AttnException();
            }

            var temp_file = Path.Combine(dir, "demo_route.temp");
            DbUtil.CreateFileFromResource(resource: "TeltaNor.Resources.Db.Demo.db3", filespec: temp_file);

            var route_dir = da.GenerateRouteFolderName();
            Directory.CreateDirectory(route_dir);
            try
            {
                var route_file = Path.Combine(route_dir, Constant.ImtDbFilename);
                File.Move(temp_file, route_file);
            }
            catch
            {
                // Removes the new route folder so a failed move leaves no route without its
                // database, then rethrows.
                Directory.Delete(route_dir);
                throw;
            }            
        }
    }
}
