// Stand-in for AndroidX.Core's FileProvider (Xamarin.AndroidX.Core): a file's content Uri under the
// provider's authority, content://<authority>/<path of the file>.
namespace AndroidX.Core.Content
{
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Android.Content.Context oContext, string strAuthority, Java.IO.File oFile) =>
            Android.Net.Uri.Parse("content://" + strAuthority + "/" + string.Join("/", System.Array.ConvertAll(oFile.AbsolutePath.TrimStart('/').Split('/'), System.Uri.EscapeDataString)));
    }
}
