// Stand-in for the Ixdalin VMS server and its desktop client, host programs that command cameras
// and are not rebuilt here. One console program serves both on 127.0.0.1 (port 5394 unless
// --port says otherwise): the server's ServiceBouncerService.rem with ticket authentication and
// the services that the SDK's callers use, and the desktop client's IServerAddress,
// IContentManager, IApplicationManager, ITimelineManager, IAlarmManager and IEventManager.
// Cameras ("number name" a line) and users ("user password" a line) come from the two files named
// on its command line. Typed lines: "alarm NAME" and "event TYPE [NEW OLD]" call the registered
// receivers back; "quit" ends it. Each call that changes state prints a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Security.Cryptography;
using System.Threading;
using Belikov.GenuineChannels.GenuineTcp;
using Ixdalin.Vms.Core;
using Ixdalin.Vms.SDK;
using Ixdalin.Vms.SDK.Internal;
using Ixdalin.Vms.Shared.Infrastructure;

namespace VmsStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = 5394;
            List<string> files = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                    port = int.Parse(args[++i]);
                else
                    files.Add(args[i]);
            }
            if (files.Count != 2)
            {
                Console.WriteLine("usage: mono VmsStandIn.exe CAMERAS_FILE USERS_FILE [--port N]");
                return 2;
            }

            Hashtable properties = new Hashtable();
            properties["name"] = "VmsStandIn";
            properties["port"] = port;
            ChannelServices.RegisterChannel(new GenuineTcpChannel(properties, null, null), false);

            Vms vms = new Vms(File.ReadAllLines(files[0]), File.ReadAllLines(files[1]));
            RemotingServices.Marshal(new ServiceBouncer(vms), "ServiceBouncerService.rem");
            RemotingServices.Marshal(new ServerAddress(port), "IServerAddress");
            RemotingServices.Marshal(vms.Content, "IContentManager");
            RemotingServices.Marshal(vms.Application, "IApplicationManager");
            RemotingServices.Marshal(vms.Timeline, "ITimelineManager");
            RemotingServices.Marshal(vms.Alarms, "IAlarmManager");
            RemotingServices.Marshal(vms.Events, "IEventManager");
            Console.WriteLine("VMS stand-in on 127.0.0.1:{0}, {1} cameras, server id {2}", port, vms.Cameras.Count, vms.ServerId);

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length >= 2 && words[0] == "alarm")
                    vms.Alarms.Raise(line.Substring(line.IndexOf("alarm") + 6).Trim());
                else if (words.Length >= 2 && words[0] == "event")
                    vms.Events.Raise(words[1], words.Length > 2 ? words[2] : "On", words.Length > 3 ? words[3] : "Off");
                else if (words.Length > 0)
                    Console.WriteLine("commands: alarm NAME | event TYPE [NEW OLD] | quit");
            }
            // Without a console (started in the background) it serves until it is stopped.
            if (line == null)
                Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        internal static void Log(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }

        internal static Exception NotSupported()
        {
            return new NotSupportedException("not served by the VMS stand-in");
        }
    }

    /// <summary>
    /// A remote object that lives as long as the program.
    /// </summary>
    internal abstract class Service : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// The state of the stand-in: cameras, users and the services.
    /// </summary>
    internal class Vms
    {
        public readonly Guid ServerId = Guid.NewGuid();
        public readonly List<KeyValuePair<int, string>> Cameras = new List<KeyValuePair<int, string>>();
        public readonly List<Camera> Handles = new List<Camera>();
        public readonly Dictionary<string, string> Users = new Dictionary<string, string>();
        public readonly AlarmManager Alarms;
        public readonly EventManager Events;
        public readonly ContentManager Content;
        public readonly ApplicationManager Application = new ApplicationManager();
        public readonly TimelineManager Timeline = new TimelineManager();

        public Vms(string[] cameraLines, string[] userLines)
        {
            foreach (string line in cameraLines.Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                int space = line.IndexOf(' ');
                Cameras.Add(new KeyValuePair<int, string>(int.Parse(space < 0 ? line : line.Substring(0, space)), space < 0 ? "" : line.Substring(space + 1).Trim()));
                Handles.Add(new Camera(Guid.NewGuid(), ServerId));
            }
            foreach (string line in userLines.Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                int space = line.IndexOf(' ');
                Users[space < 0 ? line : line.Substring(0, space)] = space < 0 ? "" : line.Substring(space + 1);
            }
            Alarms = new AlarmManager(ServerId);
            Events = new EventManager();
            Content = new ContentManager(this);
        }

        public int IndexOf(Device device)
        {
            return device == null ? -1 : Handles.FindIndex(c => c.Id == device.Id);
        }

        public string Describe(Camera camera)
        {
            int i = IndexOf(camera);
            return i < 0 ? "?" : Cameras[i].Key + " " + Cameras[i].Value;
        }
    }

    internal class ServiceBouncer : Service, IServiceBouncerService
    {
        private readonly Dictionary<string, object> services = new Dictionary<string, object>();

        public ServiceBouncer(Vms vms)
        {
            services["ITicketBasedAuthentication"] = new Authentication(vms.Users);
            services["IServerIdentifier"] = new ServerIdentifier(vms.ServerId);
            services["ICameraManager"] = new CameraManager(vms);
            services["IAlarmManager"] = vms.Alarms;
            services["IEventManager"] = vms.Events;
            services["ILicenseChecker"] = new LicenseChecker();
        }

        public bool Enabled
        {
            get { return true; }
        }

        public object RequestService(string interfaceName)
        {
            object service;
            if (!services.TryGetValue(interfaceName, out service))
                throw Program.NotSupported();
            return service;
        }
    }

    /// <summary>
    /// Issues random tickets encrypted with the SDK's public key; a ticket is good once.
    /// </summary>
    internal class Authentication : Service, ITicketBasedAuthentication
    {
        private const string PublicKey = "<RSAKeyValue><Modulus>ur3ibKEiTO8RbaszxKhHTHHAhH6wZXCW4ZnID5DXNIxAb+ViE9KpZtvVTqAK1/8uYq07ZoiZrXM5UzG5jJxznPKgUe547rDiTVDT1TF2US7zqTKAZiZrORZ/qFCOJ3NBMt/oiYRNqp27fXtJCR4imqlSK9rgpeCBj72307yOj8M=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        private readonly Dictionary<string, string> users;
        private readonly HashSet<string> issued = new HashSet<string>();
        private readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
        private readonly RandomNumberGenerator random = RandomNumberGenerator.Create();

        public Authentication(Dictionary<string, string> users)
        {
            this.users = users;
            rsa.FromXmlString(PublicKey);
        }

        public byte[] GetTicket()
        {
            byte[] ticket = new byte[32];
            lock (issued)
            {
                random.GetBytes(ticket);
                issued.Add(Convert.ToBase64String(ticket));
                return rsa.Encrypt(ticket, true);
            }
        }

        public bool Authenticate(UserCredentials credentials, byte[] ticket)
        {
            bool known;
            lock (issued)
                known = ticket != null && issued.Remove(Convert.ToBase64String(ticket));
            string password;
            bool ok = known && credentials != null && users.TryGetValue(credentials.User ?? "", out password) && password == credentials.Password;
            Program.Log("Authenticate {0}: {1}", credentials == null ? "" : credentials.User, ok ? "ok" : "refused");
            return ok;
        }

        public bool IsAuthenticatedSession
        {
            get { return false; }
        }
    }

    internal class ServerIdentifier : Service, IServerIdentifier
    {
        private readonly Guid id;

        public ServerIdentifier(Guid id)
        {
            this.id = id;
        }

        public Guid GetServerId()
        {
            return id;
        }
    }

    internal class ServerAddress : Service, IServerAddress
    {
        private readonly int port;

        public ServerAddress(int port)
        {
            this.port = port;
        }

        public string GetMainServerAddress()
        {
            return "localhost:" + port;
        }
    }

    /// <summary>
    /// A licence server's stand-in: no feature is licensed.
    /// </summary>
    internal class LicenseChecker : Service, ILicenseChecker
    {
        public bool IsFeatureLicensed(string licenseFeauture)
        {
            return false;
        }
    }

    internal class CameraManager : Service, ICameraManager
    {
        private readonly Vms vms;

        public CameraManager(Vms vms)
        {
            this.vms = vms;
        }

        private Camera Find(Func<int, bool> match)
        {
            for (int i = 0; i < vms.Handles.Count; i++)
                if (match(i))
                    return vms.Handles[i];
            return null;
        }

        public Camera GetCameraById(Guid id) { return Find(i => vms.Handles[i].Id == id); }
        public Camera GetCameraByName(string name) { return Find(i => vms.Cameras[i].Value == name); }
        public Camera GetCameraByLogicalNumber(int logicalNumber) { return Find(i => vms.Cameras[i].Key == logicalNumber); }
        public int GetLogicalNumber(Camera camera) { int i = vms.IndexOf(camera); return i < 0 ? 0 : vms.Cameras[i].Key; }
        public string GetName(Device device) { int i = vms.IndexOf(device); return i < 0 ? null : vms.Cameras[i].Value; }
        public Device GetDeviceById(Guid id) { return GetCameraById(id); }
        public Device GetDeviceByName(string name) { return GetCameraByName(name); }

        public IList<DeviceInfo<Camera>> GetCameraInfoList()
        {
            return vms.Handles.Select((c, i) => new DeviceInfo<Camera>(c, vms.Cameras[i].Value, ConnectionState.Connected, "")).ToList();
        }

        public int GetVideoInputNumber(Camera camera) { throw Program.NotSupported(); }
        public void StartManualRecording(Camera camera) { throw Program.NotSupported(); }
        public RecordingMode StartRecordingInManualMode(Camera camera, Guid recordingId) { throw Program.NotSupported(); }
        public void StopManualRecording(Camera camera) { throw Program.NotSupported(); }
        public void StartAlarmRecording(Camera camera, bool protect, Guid alarmId, object metadata) { throw Program.NotSupported(); }
        public RecordingMode StartRecordingInAlarmMode(Camera camera, Guid recordingId, bool isProtected) { throw Program.NotSupported(); }
        public void StopAlarmRecording(Camera camera) { throw Program.NotSupported(); }
        public bool StartRecording(Camera[] cameras, Guid recordingId, RecordingType recordingType, out Camera[] failedCameras) { throw Program.NotSupported(); }
        public bool StopRecording(Guid recordingId, out Camera[] stillRecordingCameras) { throw Program.NotSupported(); }
        public IEnumerable<TriggeredRecordingData> FindRecordings(Guid recordingId) { throw Program.NotSupported(); }
        public RecordingMode GetRecordingMode(Camera camera) { throw Program.NotSupported(); }
        public bool IsSignalKnown(Camera camera) { throw Program.NotSupported(); }
        public bool IsSignalPresent(Camera camera) { throw Program.NotSupported(); }
        public bool IsSignalTooBright(Camera camera) { throw Program.NotSupported(); }
        public bool IsSignalTooDark(Camera camera) { throw Program.NotSupported(); }
        public bool IsSignalTooNoisy(Camera camera) { throw Program.NotSupported(); }
        public void ExportNative(Camera[] cameras, DateTime from, DateTime to, string targetDirectory, string name) { throw Program.NotSupported(); }
        public void ExportAsf(Camera[] cameras, DateTime from, DateTime to, string targetDirectory, string name, AsfQuality quality) { throw Program.NotSupported(); }
        public IEnumerable<RecordingInfo> FindRecordingById(Guid recordingId) { throw Program.NotSupported(); }
        public ConnectionState GetConnectionState(Device device) { throw Program.NotSupported(); }
        public IList<DeviceInfo<Device>> GetDeviceInfoList() { throw Program.NotSupported(); }
        public void GetInitialStates() { throw Program.NotSupported(); }
    }

    internal class AlarmManager : Service, IAlarmManager
    {
        private readonly Guid serverId;
        private readonly List<AlarmReceiver> receivers = new List<AlarmReceiver>();

        public AlarmManager(Guid serverId)
        {
            this.serverId = serverId;
        }

        public bool Register(AlarmReceiver alarmReceiver)
        {
            lock (receivers)
                receivers.Add(alarmReceiver);
            Program.Log("AlarmManager.Register ({0} receivers)", receivers.Count);
            return true;
        }

        public bool Unregister(AlarmReceiver alarmReceiver)
        {
            lock (receivers)
                return receivers.Remove(alarmReceiver);
        }

        public void Raise(string name)
        {
            AlarmData alarm = new AlarmData(name, serverId, Guid.NewGuid(), AlarmState.Active, "", 0, 1, null);
            AlarmReceiver[] copy;
            lock (receivers)
                copy = receivers.ToArray();
            foreach (AlarmReceiver receiver in copy)
            {
                try
                {
                    receiver.OnAlarm(alarm);
                }
                catch (Exception e)
                {
                    Program.Log("OnAlarm failed: {0}", e.Message);
                }
            }
            Program.Log("alarm {0} sent to {1} receivers", name, copy.Length);
        }

        public bool IsAlarmListEmpty() { throw Program.NotSupported(); }
        public bool IsAlarmListEmpty(FilterAlarmType filter) { throw Program.NotSupported(); }
        public IEnumerable<AlarmData> GetAlarms() { throw Program.NotSupported(); }
        public ChangeStateResult Accept(AlarmData alarmData) { throw Program.NotSupported(); }
        public ChangeStateResult Clear(AlarmData alarmData) { throw Program.NotSupported(); }
        public ChangeStateResult Unaccept(AlarmData alarmData) { throw Program.NotSupported(); }
        public EventData GetTriggeringEventData(AlarmData alarmData) { throw Program.NotSupported(); }
    }

    internal class EventManager : Service, IEventManager
    {
        // A receiver with the event type it wants (null: every type) or the device it watches.
        private readonly List<Tuple<EventReceiver, string, Device>> receivers = new List<Tuple<EventReceiver, string, Device>>();

        private bool Add(EventReceiver receiver, string eventType, Device device)
        {
            lock (receivers)
                receivers.Add(Tuple.Create(receiver, eventType, device));
            Program.Log("EventManager.Register {0}", eventType ?? (device == null ? "all" : device.ToString()));
            return true;
        }

        public bool Register(EventReceiver eventReceiver, string eventType) { return Add(eventReceiver, eventType, null); }
        public bool Register(EventReceiver eventReceiver, Device device) { return Add(eventReceiver, null, device); }
        public bool Register(EventReceiver eventReceiver) { return Add(eventReceiver, null, null); }

        public bool Unregister(EventReceiver eventReceiver)
        {
            lock (receivers)
                return receivers.RemoveAll(r => r.Item1.Equals(eventReceiver)) > 0;
        }

        public void Raise(string type, string newState, string oldState)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data["NewState"] = newState;
            data["OldState"] = oldState;
            EventData eventData = new EventData(type, null, "", DateTime.Now, data);
            List<EventReceiver> targets;
            lock (receivers)
                targets = receivers.Where(r => r.Item3 == null && (r.Item2 == null || r.Item2 == type)).Select(r => r.Item1).Distinct().ToList();
            foreach (EventReceiver receiver in targets)
            {
                try
                {
                    receiver.OnEvent(eventData);
                }
                catch (Exception e)
                {
                    Program.Log("OnEvent failed: {0}", e.Message);
                }
            }
            Program.Log("event {0} sent to {1} receivers", type, targets.Count);
        }

        public IEnumerable<string> GetAllEventTypes() { throw Program.NotSupported(); }
        public IEnumerable<string> GetEventTypes(Device device) { throw Program.NotSupported(); }
        public IEnumerable<EventData> GetInitialEvents() { throw Program.NotSupported(); }
    }

    /// <summary>
    /// The desktop client's image panes: which camera each shows.
    /// </summary>
    internal class ContentManager : Service, IContentManager
    {
        private readonly Vms vms;
        private readonly Dictionary<string, Camera> panes = new Dictionary<string, Camera>();

        public ContentManager(Vms vms)
        {
            this.vms = vms;
        }

        private static string Key(ImagePane pane)
        {
            return pane.MonitorNr + "/" + pane.Index;
        }

        public void DisplayCamera(ImagePane pane, Camera camera)
        {
            if (vms.IndexOf(camera) < 0)
                throw new ArgumentException("unknown camera");
            lock (panes)
                panes[Key(pane)] = camera;
            Program.Log("DisplayCamera {0}: {1}", Key(pane), vms.Describe(camera));
        }

        public bool IsImagePaneEmpty(ImagePane pane)
        {
            lock (panes)
                return !panes.ContainsKey(Key(pane));
        }

        public Camera GetCameraFromImagePane(ImagePane pane)
        {
            Camera camera;
            lock (panes)
                return panes.TryGetValue(Key(pane), out camera) ? camera : null;
        }

        public void CloseImagePane(ImagePane pane) { throw Program.NotSupported(); }
        public ImagePane GetSelectedImagePane() { throw Program.NotSupported(); }
        public ImagePane GetNextFreePlaybackImagePane() { throw Program.NotSupported(); }
        public ImagePane GetNextFreeLiveImagePane() { throw Program.NotSupported(); }
        public DateTime GetCurrentTimeStamp(ImagePane pane) { throw Program.NotSupported(); }
        public void EnableAudio(ImagePane pane) { throw Program.NotSupported(); }
        public void DisableAudio(ImagePane pane) { throw Program.NotSupported(); }
        public int GetDigitalZoomStep(ImagePane pane) { throw Program.NotSupported(); }
        public void SetDigitalZoomStep(ImagePane pane, int zoomStep) { throw Program.NotSupported(); }
        public void ResetMonitor(int monitorNr) { throw Program.NotSupported(); }
        public void DisplayDocument(ImagePane pane, Document document) { throw Program.NotSupported(); }
        public Document GetDocumentFromImagePane(ImagePane pane) { throw Program.NotSupported(); }
        public void DisplayHtml(ImagePane pane, string html, string title) { throw Program.NotSupported(); }
        public Sequence DisplaySequence(ImagePane pane, SequenceSeed seed) { throw Program.NotSupported(); }
        public Sequence GetSequenceFromImagePane(ImagePane pane) { throw Program.NotSupported(); }
        public void SaveImagePane(ImagePane pane, string fileName) { throw Program.NotSupported(); }
        public void PrintImagePane(ImagePane pane) { throw Program.NotSupported(); }
        public void MaximizeImagePane(ImagePane pane) { throw Program.NotSupported(); }
        public void MinimizeImagePane(ImagePane pane) { throw Program.NotSupported(); }
        public int GetGranularity(int monitorNr) { throw Program.NotSupported(); }
        public void SetGranularity(int monitorNr, int granularity) { throw Program.NotSupported(); }
        public void EnterFullscreen(int monitorNr) { throw Program.NotSupported(); }
        public void LeaveFullscreen(int monitorNr) { throw Program.NotSupported(); }
        public void SwitchOnImagePaneBars(int monitorNr) { throw Program.NotSupported(); }
        public void SwitchOffImagePaneBars(int monitorNr) { throw Program.NotSupported(); }
    }

    /// <summary>
    /// The desktop client's mode: live (at start) or playback.
    /// </summary>
    internal class ApplicationManager : Service, IApplicationManager
    {
        private volatile bool live = true;

        public bool IsInLiveMode() { return live; }
        public bool IsInPlaybackMode() { return !live; }

        public void SwitchToPlayback()
        {
            live = false;
            Program.Log("SwitchToPlayback");
        }

        public void SwitchToLive()
        {
            live = true;
            Program.Log("SwitchToLive");
        }

        public string GetUserGroup() { throw Program.NotSupported(); }
        public string GetUserName() { throw Program.NotSupported(); }
        public void FireUserEvent(int nr) { throw Program.NotSupported(); }
        public void ShowMessage(string message) { throw Program.NotSupported(); }
        public void Speak(string text) { throw Program.NotSupported(); }
    }

    /// <summary>
    /// The desktop client's timeline position.
    /// </summary>
    internal class TimelineManager : Service, ITimelineManager
    {
        private DateTime position = DateTime.Now;

        public void SetCurrentPosition(DateTime position)
        {
            this.position = position;
            Program.Log("SetCurrentPosition {0:yyyy-MM-dd HH:mm:ss}", position);
        }

        public DateTime GetCurrentPosition() { return position; }
        public void PlayStop() { throw Program.NotSupported(); }
        public void PlayBackward() { throw Program.NotSupported(); }
        public void PlayForward() { throw Program.NotSupported(); }
        public void PlayMoveToBegin() { throw Program.NotSupported(); }
        public void PlayMoveToEnd() { throw Program.NotSupported(); }
        public void PlaySingleBackward() { throw Program.NotSupported(); }
        public void PlaySingleForward() { throw Program.NotSupported(); }
        public double GetPlaySpeed() { throw Program.NotSupported(); }
        public void SetPlaySpeed(double value) { throw Program.NotSupported(); }
    }
}
