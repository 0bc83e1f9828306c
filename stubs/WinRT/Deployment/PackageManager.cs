// Stand-in for the WinRT API Windows.Management.Deployment (not served here). The Windows App
// Installer host that installs MSIX packages is not on this machine, so an installation ends
// unregistered with the reason in ErrorText.

using Windows.Foundation;

namespace Windows.Management.Deployment;

public class PackageManager
{
    public PackageVolume GetDefaultPackageVolume() => new PackageVolume();

    public IAsyncOperation<DeploymentResult> AddPackageByAppInstallerFileAsync(Uri appInstallerFileUri, AddPackageByAppInstallerOptions options, PackageVolume targetVolume)
    {
        DeploymentResult result = new DeploymentResult
        {
            IsRegistered = false,
            ErrorText = $"Cannot install {appInstallerFileUri}: the App Installer is not available on this machine."
        };
        return new TaskAsyncOperation<DeploymentResult>(Task.FromResult(result));
    }
}

public class PackageVolume
{
}

[Flags]
public enum AddPackageByAppInstallerOptions
{
    None = 0,
    ForceTargetAppShutdown = 1
}

public class DeploymentResult
{
    public bool IsRegistered { get; internal set; }

    public string ErrorText { get; internal set; }
}
