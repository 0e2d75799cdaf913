// Stand-in for System.Deployment.Application (ClickOnce, absent under Mono): the program is never installed
// through ClickOnce here, so it is not network deployed and there is no deployment to check or update.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed => false;

        public static ApplicationDeployment CurrentDeployment => throw new InvalidDeploymentException("La aplicación no se instaló con ClickOnce.");

        public Version CurrentVersion { get; private set; }

        public UpdateCheckInfo CheckForDetailedUpdate() => throw new InvalidDeploymentException("La aplicación no se instaló con ClickOnce.");

        public bool Update() => throw new InvalidDeploymentException("La aplicación no se instaló con ClickOnce.");
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable { get; private set; }
        public bool IsUpdateRequired { get; private set; }
        public Version AvailableVersion { get; private set; }
        public Version MinimumRequiredVersion { get; private set; }
    }

    public class DeploymentException : SystemException
    {
        public DeploymentException(string message) : base(message) { }
    }

    public class DeploymentDownloadException : DeploymentException
    {
        public DeploymentDownloadException(string message) : base(message) { }
    }

    public class InvalidDeploymentException : DeploymentException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }
}
