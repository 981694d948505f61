// Plain stand-in for Xam.Plugin.Media: camera and gallery are devices. The host (or a test) hands in
// the image file the next photo or pick returns with CrossMedia.SetNextPhoto; none means the user
// cancelled (null is returned).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { Small, Medium, Large, Full }

    public class StoreCameraMediaOptions
    {
        public bool SaveToAlbum { get; set; }
        public int CompressionQuality { get; set; } = 100;
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
    }

    public class PickMediaOptions
    {
        public int CompressionQuality { get; set; } = 100;
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
    }

    public class MediaFile : IDisposable
    {
        public MediaFile(string strPath)
        {
            Path = strPath;
        }

        public string Path { get; }

        // The image's media store entry (the gallery is the host's folder of images).
        public string AlbumPath => "content://media/external/images/media/" + Uri.EscapeDataString(System.IO.Path.GetFileName(Path));

        public Stream GetStream() => File.OpenRead(Path);

        public void Dispose()
        {
        }
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        static string s_strNextFile;

        public static IMedia Current { get; } = new MediaImplementation();

        // Device profile: whether the device has a camera and a gallery.
        public static bool HasCamera { get; set; } = true;
        public static bool HasGallery { get; set; } = true;

        // The image file the next TakePhotoAsync or PickPhotoAsync returns (once); null cancels.
        public static void SetNextPhoto(string strPath)
        {
            s_strNextFile = strPath;
        }

        internal static MediaFile TakeNext()
        {
            string strPath = Interlocked.Exchange(ref s_strNextFile, null);
            return string.IsNullOrEmpty(strPath) ? null : new MediaFile(Path.GetFullPath(strPath));
        }
    }

    public class MediaImplementation : IMedia
    {
        public Task<bool> Initialize() => Task.FromResult(true);
        public bool IsCameraAvailable => CrossMedia.HasCamera;
        public bool IsTakePhotoSupported => CrossMedia.HasCamera;
        public bool IsPickPhotoSupported => CrossMedia.HasGallery;
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default) => Task.FromResult(CrossMedia.TakeNext());
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default) => Task.FromResult(CrossMedia.TakeNext());
    }
}
