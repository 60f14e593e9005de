// Stand-in for ClickOnce's System.Deployment.Application.ApplicationDeployment: Mono's
// System.Deployment holds no types. This install is never network-deployed.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("Application identity is not set: the program is not network-deployed."); }
        }

        public Uri UpdateLocation { get; private set; }

        public Version CurrentVersion { get; private set; }
    }
}
