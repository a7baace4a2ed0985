// Stand-in for ClickOnce's System.Deployment.Application, whose types Mono's System.Deployment.dll
// lacks; it holds only what AWG calls. The "deployment" is a folder named by the environment
// variable CLICKONCE_DEPLOYMENT_FOLDER that holds the files of a newer build of the program.
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;

namespace System.Deployment.Application
{
    public delegate void CheckForUpdateCompletedEventHandler(object sender, CheckForUpdateCompletedEventArgs e);

    public delegate void DeploymentProgressChangedEventHandler(object sender, DeploymentProgressChangedEventArgs e);

    /// <summary>
    /// As with other asynchronous results, reading a result of a failed check throws its Error.
    /// </summary>
    public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly bool updateAvailable;
        private readonly Version availableVersion;
        private readonly long updateSizeBytes;

        internal CheckForUpdateCompletedEventArgs(Exception error, bool updateAvailable, Version availableVersion, long updateSizeBytes)
            : base(error, false, null) {
            this.updateAvailable = updateAvailable;
            this.availableVersion = availableVersion;
            this.updateSizeBytes = updateSizeBytes;
        }

        public bool UpdateAvailable { get { RaiseExceptionIfNecessary(); return updateAvailable; } }
        public Version AvailableVersion { get { RaiseExceptionIfNecessary(); return availableVersion; } }
        public long UpdateSizeBytes { get { RaiseExceptionIfNecessary(); return updateSizeBytes; } }
    }

    public class DeploymentProgressChangedEventArgs : EventArgs
    {
        internal DeploymentProgressChangedEventArgs(long bytesCompleted) {
            BytesCompleted = bytesCompleted;
        }

        public long BytesCompleted { get; private set; }
    }

    /// <summary>
    /// Checks and updates on a worker thread; the events come later on the caller's thread, through
    /// the AsyncOperationManager, so handlers attached right after a call still get them.
    /// </summary>
    public class ApplicationDeployment
    {
        private const string FolderVariable = "CLICKONCE_DEPLOYMENT_FOLDER";

        private readonly string deploymentFolder;
        private readonly string programFolder = AppDomain.CurrentDomain.BaseDirectory;

        private ApplicationDeployment(string deploymentFolder) {
            this.deploymentFolder = deploymentFolder;
        }

        public static bool IsNetworkDeployed {
            get { return Directory.Exists(Environment.GetEnvironmentVariable(FolderVariable)); }
        }

        public static ApplicationDeployment CurrentDeployment {
            get {
                if (!IsNetworkDeployed)
                    throw new InvalidOperationException("The application is not network deployed.");
                return new ApplicationDeployment(Environment.GetEnvironmentVariable(FolderVariable));
            }
        }

        public event CheckForUpdateCompletedEventHandler CheckForUpdateCompleted;
        public event DeploymentProgressChangedEventHandler UpdateProgressChanged;
        public event AsyncCompletedEventHandler UpdateCompleted;

        public void CheckForUpdateAsync() {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(delegate {
                CheckForUpdateCompletedEventArgs result = CheckForUpdate();
                operation.PostOperationCompleted(delegate {
                    if (CheckForUpdateCompleted != null)
                        CheckForUpdateCompleted(this, result);
                }, null);
            });
        }

        /// <summary>
        /// The program's exe is the one that both folders hold; the update is offered when the
        /// deployment's copy has the higher version. An unreadable folder or exe fails the check.
        /// </summary>
        private CheckForUpdateCompletedEventArgs CheckForUpdate() {
            try {
                foreach (string file in Directory.GetFiles(deploymentFolder, "*.exe")) {
                    string installed = Path.Combine(programFolder, Path.GetFileName(file));
                    if (!File.Exists(installed))
                        continue;
                    Version available = AssemblyName.GetAssemblyName(file).Version;
                    if (available > AssemblyName.GetAssemblyName(installed).Version) {
                        long size = 0;
                        foreach (string deployed in Directory.GetFiles(deploymentFolder))
                            size += new FileInfo(deployed).Length;
                        return new CheckForUpdateCompletedEventArgs(null, true, available, size);
                    }
                }
            }
            catch (Exception e) {
                return new CheckForUpdateCompletedEventArgs(e, false, null, 0);
            }
            return new CheckForUpdateCompletedEventArgs(null, false, null, 0);
        }

        /// <summary>
        /// Copies the deployment's files into the program's folder, reporting the bytes done after
        /// each file. A failure ends the copy and is handed on in UpdateCompleted.
        /// </summary>
        public void UpdateAsync() {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(delegate {
                Exception error = null;
                try {
                    long bytesCompleted = 0;
                    foreach (string file in Directory.GetFiles(deploymentFolder)) {
                        string target = Path.Combine(programFolder, Path.GetFileName(file));
                        // Deleted first, so a running image is replaced rather than overwritten.
                        File.Delete(target);
                        File.Copy(file, target);
                        bytesCompleted += new FileInfo(file).Length;
                        DeploymentProgressChangedEventArgs progress = new DeploymentProgressChangedEventArgs(bytesCompleted);
                        operation.Post(delegate {
                            if (UpdateProgressChanged != null)
                                UpdateProgressChanged(this, progress);
                        }, null);
                    }
                }
                catch (Exception e) {
                    error = e;
                }
                operation.PostOperationCompleted(delegate {
                    if (UpdateCompleted != null)
                        UpdateCompleted(this, new AsyncCompletedEventArgs(error, false, null));
                }, null);
            });
        }
    }
}
