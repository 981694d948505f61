// Replacement for Plugin.Permissions: permissions are the host's to grant; the answers come from
// CrossPermissions.Granted, which the host fills from the device profile (default: all granted).
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Camera, Photos, Storage }

    public enum PermissionStatus { Denied, Granted }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new();
        Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new();
        bool OpenAppSettings();
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static HashSet<Permission> Granted { get; set; } = new HashSet<Permission> { Permission.Camera, Permission.Photos, Permission.Storage };

        public static IPermissions Current => PermissionsImplementation.Current;
    }

    public abstract class BasePermission
    {
        readonly Permission m_ePermission;

        protected BasePermission(Permission ePermission)
        {
            m_ePermission = ePermission;
        }

        internal PermissionStatus Status => CrossPermissions.Granted.Contains(m_ePermission) ? PermissionStatus.Granted : PermissionStatus.Denied;
    }

    public class CameraPermission : BasePermission { public CameraPermission() : base(Permission.Camera) { } }
    public class PhotosPermission : BasePermission { public PhotosPermission() : base(Permission.Photos) { } }
    public class StoragePermission : BasePermission { public StoragePermission() : base(Permission.Storage) { } }

    public class PermissionsImplementation : IPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new() => Task.FromResult(new T().Status);

        // The host answers a request from the same set: nothing asks the user here.
        public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new() => Task.FromResult(new T().Status);

        public bool OpenAppSettings() => true;

        // Android's answer to a request; grantResults is Android.Content.PM.Permission[] there.
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, object grantResults)
        {
        }
    }
}
