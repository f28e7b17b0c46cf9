// Stand-in for Plugin.Permissions (not served here): the permission checks the contact import makes.
// There is no system dialog: every permission stands at CrossPermissions.Status (Granted unless a test sets
// another) and a request answers with it. PermissionStatus lives here only (Xamarin.Essentials' stand-in leaves it out).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Contacts
    }

    public enum PermissionStatus
    {
        Denied,
        Granted,
        Unknown
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        /// <summary>What the device answers for every permission (the user's choice on a real phone).</summary>
        public static PermissionStatus Status { get; set; } = PermissionStatus.Granted;

        public static IPermissions Current { get; } = new PermissionsImplementation();

        private class PermissionsImplementation : IPermissions
        {
            public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
            {
                return Task.FromResult(Status);
            }

            /// <summary>A rationale is due once the user has said no.</summary>
            public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
            {
                return Task.FromResult(Status == PermissionStatus.Denied);
            }

            public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
            {
                return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => Status));
            }
        }
    }
}
