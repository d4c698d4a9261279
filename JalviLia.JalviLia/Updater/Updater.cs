/*
 * Compares the file versions of the loaded Base, Business, Data and JalviLia assemblies with
 * version rows read through DataObject and raises UpdateFound with every assembly whose server
 * version is higher. Start runs the first check at once, and the one-shot timer schedules each
 * later check; the timer is restarted only after a check that finds nothing or throws. Once an
 * update is reported, checking stops until Start is called again. PerformUpdate then downloads
 * updater.exe and the listed files into a new folder, launches updater.exe and raises
 * ApplicationExit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Net;
using System.Threading.Tasks;
using JalviLia.JalviLia.CustomEventArgs;

namespace JalviLia.JalviLia.Updater
{
    public class Updater : IDisposable
    {
        /// <summary>
        /// The update server's folder, from the UpdateServerAddress resource (Properties/Resources.resx).
        /// </summary>
        private static readonly string baseAddress = Properties.Resources.UpdateServerAddress;
        public event EventHandler<UpdateEventArgs> UpdateFound;

        /// <summary>
        /// Compared with the part of an assembly's full name before the first comma.
        /// </summary>
        private List<string> ASSEMBLIES_TO_CHECK = new List<string>() { "Base", "Business", "Data", "JalviLia" };

        /// <summary>
        /// One minute, firing once per Start, because DoUpdateCheck restarts the timer itself after
        /// each check that finds nothing.
        /// </summary>
        private Timer _updateTimer = new Timer(60000) { AutoReset = false };

        private bool _isChecking;
        private bool _isStarted;
        private bool _initialCheckCompleted;

        public Updater()
        {
            _updateTimer.Elapsed += new ElapsedEventHandler(UpdateTimer_Elapsed);
        }

        private void UpdateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DoUpdateCheck();
        }

        public void Dispose()
        {
            _updateTimer.Stop();
            _updateTimer.Dispose();
        }

        public void Start()
        {
            if (_isStarted)
                return;
            _isStarted = true;
            // The first call checks at once; a call after an update was reported only starts the
            // timer, so the next check waits one interval.
            if (!_initialCheckCompleted)
            {
                DoUpdateCheck();
                _initialCheckCompleted = true;
            }
            else
                _updateTimer.Start();
        }

        /// <summary>
        /// A check already in progress makes this return at once; the work runs on a thread-pool
        /// thread, so UpdateFound is raised from that thread.
        /// </summary>
        private async void DoUpdateCheck()
        {
            if (_isChecking)
                return;
            _isChecking = true;
            await Task.Run(() =>
            {
                try
                {
                    Dictionary<string, int[]> versions = new Dictionary<string, int[]>();
                    //Create dictionary of current assembly versions
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (ASSEMBLIES_TO_CHECK.Contains(assembly.FullName.Substring(0, assembly.FullName.IndexOf(','))))
                        {
                            versions.Add(assembly.FullName.Substring(0, assembly.FullName.IndexOf(',')), new int[4]);
                            // The version comes from the file on disk (FileVersionInfo), not from
                            // the assembly's own version attribute.
                            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                            versions[assembly.FullName.Substring(0, assembly.FullName.IndexOf(','))][0] = versionInfo.FileMajorPart;
                            versions[assembly.FullName.Substring(0, assembly.FullName.IndexOf(','))][1] = versionInfo.FileMinorPart;
                            versions[assembly.FullName.Substring(0, assembly.FullName.IndexOf(','))][2] = versionInfo.FileBuildPart;
                            versions[assembly.FullName.Substring(0, assembly.FullName.IndexOf(','))][3] = versionInfo.FilePrivatePart;
                        }
                    }
                    //Get server versions of assemblies
                    Query query = new Query() { FieldName = "Assembly", QueryType = Query.QueryTypes.List, Value = versions.Keys.Cast<object>().ToList() };
                    // Asks for the rows whose Assembly field is one of the collected names.
                    VersionControl[] serverVersions = DataObject.GetManyByQuery<VersionControl>(query);
                    //Compare versions, build list of assemblies to update
                    List<UpdateEventArgs.UpdateEventArgsDetail> assembliesToUpdate = new List<UpdateEventArgs.UpdateEventArgsDetail>();
                    foreach (VersionControl serverVersion in serverVersions)
                    {
                        // The first part that differs decides, so 1.0.5.0 is older than 1.1.0.0.
                        int[] current = versions[serverVersion.Assembly];
                        // A returned name that is not a dictionary key throws here and goes to the
                        // empty catch, which reschedules the check.
                        if (new Version(serverVersion.Major, serverVersion.Minor, serverVersion.Build, serverVersion.Revision) > new Version(current[0], current[1], current[2], current[3]))
                        {
                            assembliesToUpdate.Add(new UpdateEventArgs.UpdateEventArgsDetail()
                            {
                                AssemblyName = serverVersion.Assembly,
                                AssemblyFileName = serverVersion.AssemblyFile,
                                OldVersion = $"{versions[serverVersion.Assembly][0]}.{versions[serverVersion.Assembly][1]}.{versions[serverVersion.Assembly][2]}.{versions[serverVersion.Assembly][3]}",
                                NewVersion = $"{serverVersion.Major}.{serverVersion.Minor}.{serverVersion.Build}.{serverVersion.Revision}"
                            });
                        }
                    }
                    // With no handler attached, a found update is dropped and the timer is
                    // restarted as if nothing were found.
                    if(assembliesToUpdate.Any() && UpdateFound != null)
                    {
                        UpdateFound.Invoke(this, new UpdateEventArgs() { AssembliesToUpdate = assembliesToUpdate });
                        _isChecking = false;
                        // Clearing _isStarted lets a later Start resume checking; the timer is
                        // deliberately not restarted here.
                        _isStarted = false;
                        return;
                    }
                }
                catch { }
                // Also reached after any swallowed exception, such as a failed query.
                _isChecking = false;
                _updateTimer.Start();
            });
        }

        public event EventHandler ApplicationExit;
        /// <summary>
        /// Raised with the error when the download or the start of updater.exe fails.
        /// </summary>
        public event EventHandler<System.Threading.ThreadExceptionEventArgs> UpdateFailed;
        public async void PerformUpdate(List<UpdateEventArgs.UpdateEventArgsDetail> updateEventArgsDetail)
        {
            try
            {
                // A GUID with its dashes removed gives 32 hex digits, used as a folder relative to
                // the working directory.
                string folderName = Guid.NewGuid().ToString().Replace("-", string.Empty);
                Directory.CreateDirectory(folderName);
                await Task.Run(() =>
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Credentials = new NetworkCredential(Properties.Resources.UpdateServerUsername, Properties.Resources.UpdateServerPassword);
                        // The name is appended without a separator, so baseAddress must end with
                        // one.
                        byte[] updaterBytes = client.DownloadData(baseAddress + "updater.exe");
                        File.WriteAllBytes($@"{folderName}\updater.exe", updaterBytes);
                        foreach (var item in updateEventArgsDetail)
                        {
                            byte[] fileBytes = client.DownloadData(baseAddress + item.AssemblyFileName);
                            // Only the file name of the server's row is used, so the file stays in the folder.
                            File.WriteAllBytes($@"{folderName}\{Path.GetFileName(item.AssemblyFileName)}", fileBytes);
                        }
                        // The updater gets the current process id and the folder name, separated
                        // by a space.
                        Process.Start($@"{folderName}\updater.exe", Process.GetCurrentProcess().Id.ToString() + " " + folderName);
                        // Raised with null sender and arguments on the pool thread, after the
                        // updater has been started.
                        ApplicationExit?.Invoke(null, null);
                    }
                });
            }
            catch (Exception ex)
            {
                // Download, write and start errors inside Task.Run reach this catch through the
                // await.
                UpdateFailed?.Invoke(this, new System.Threading.ThreadExceptionEventArgs(ex));
            }
        }

        public void SetInterval(int minutes)
        {
            // Ignored while the timer runs, so a new interval only applies from the next Start.
            if (_updateTimer.Enabled)
                return;
            // For example, 5 minutes becomes 300000 ms; a value of 0 or less is rejected by
            // Timer.Interval with an ArgumentException.
            _updateTimer.Interval = minutes * 60000;
        }
    }
}
