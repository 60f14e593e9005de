/*
 * Connects to a management server over a Genuine Channels TCP channel, logs in and hands out
 * remote manager proxies. A static constructor registers one channel for the whole AppDomain
 * before any instance exists. Each instance then stores its gtcp server URL and authenticates in
 * Init. Manager properties fetch proxies through RemoteServiceProvider on first use and cache them
 * per instance, and connection-lost handlers are fed from the library's global channel event,
 * filtered by ConnectionUrl.
 */
using System;
using System.Collections;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.GenuineTcp;
using Belikov.GenuineChannels.Security;
using System.Runtime.Remoting.Channels;
using Ixdalin.Vms.SDK.Internal;

namespace Ixdalin.Vms.SDK
{
    public class RemoteServerApi : IServerApi
    {
        /// <summary>
        /// Channel-wide settings copied into the properties table below; they apply to every
        /// connection made through the registered channel.
        /// </summary>
        private const int InvocationTimeoutDefault = 15000;
        private const int MaxTimeSpanToReconnectDefault = 5000;
        /// <summary>
        /// Name under which the key provider is stored and under which the security session
        /// parameters refer to it; both uses must match.
        /// </summary>
        private const string SecurityKeyName = "/BVMS/SES";

        /// <summary>
        /// Runs once per AppDomain, before the first instance or static member is used, so the
        /// channel is registered only once. Registering a second channel under the same name would
        /// throw.
        /// </summary>
        static RemoteServerApi()
        {
            Hashtable properties = new Hashtable();
            properties["name"] = "SDKChannel";
            properties["InvocationTimeout"] = InvocationTimeoutDefault;
            properties["MaxTimeSpanToReconnect"] = MaxTimeSpanToReconnectDefault;
            GenuineTcpChannel channel = new GenuineTcpChannel(properties, null, null);
            channel.ITransportContext.IKeyStore.SetKey(SecurityKeyName, new KeyProvider_Basic());
            channel.ITransportContext.SecuritySessionParameters = new SecuritySessionParameters(SecurityKeyName,
                                                                                                          SecuritySessionAttributes.None,
                                                                                                          TimeSpan.MinValue);
            // After registration, gtcp proxies created with Activator.GetObject in this AppDomain
            // can use this channel.
            ChannelServices.RegisterChannel(channel, false);
        }

        /// <summary>
        /// Backing delegate for ConnectionLostEvent; whether it is null decides if this instance is
        /// subscribed to the global channel event.
        /// </summary>
        private event EventHandler InternalConnectionLostEvent; 

        private string serverUrl = string.Empty;
        /// <summary>
        /// Guid.Empty marks the id as not fetched yet; see ServerId.
        /// </summary>
        private Guid serverId = Guid.Empty;
        private IDeviceManager deviceManager;
        private ICameraManager cameraManager;
        private IDomeCameraManager domeCameraManager;
        private IInputManager inputManager;
        private IVirtualInputManager virtualInputManager;
        private IRelayManager relayManager;
        private IDecoderManager decoderManager;
        private ISequenceManager sequenceManager;
        private IAnalogMonitorManager analogMonitorManager;
        private IRecorderManager recorderManager;
        private ICompoundEventManager compoundEventManager;
        private IScheduleManager scheduleManager;
        private IMatrixManager matrixManager;
        private ILogbook logbook;
        private ISendManager sendNotification;
        private IAlarmManager alarmManager;
        private IEventManager eventManager;
        private ILicenseChecker licenseChecker;

        /// <summary>
        /// Public entry point: checks the address, then logs in; any failure, including an
        /// ArgumentException for a bad address or rejected credentials, is rethrown as
        /// SdkException.
        /// </summary>
        public RemoteServerApi(string serverAddress, string user, string password)
        {
            try
            {
                Init(serverAddress, user, password);
            }
            catch (Exception e)
            {
                throw new SdkException(e);
            }
        }

        /// <summary>
        /// Lets derived classes find the server address first and then call Init themselves.
        /// </summary>
        protected RemoteServerApi()
        {
        }

        protected void Init(string serverAddress, string user, string password)
        {
            ServerUrl = AddressValidator.GetHostUrl(serverAddress);

            // If the server already treats this session as authenticated, the credentials are
            // neither checked nor needed; otherwise a null user fails at once and a rejected login
            // throws with the user's name.
            if (!RemoteServiceProvider.IsAuthenticatedSession(ServerUrl))
            {
                if (user == null)
                {
                    throw new ArgumentException("authentication failed: usersession isn't authenticated!");
                }
                else if (!RemoteServiceProvider.Authenticate(ServerUrl, user, password))
                {
                    throw new ArgumentException("authentication failed for: " + user);
                }
            }
        }

        protected bool AreUrlEquals(string hostUrl)
        {
            if (hostUrl == null)
                return false;
            return ConnectionUrl.Equals(string.Format("{0}/", hostUrl));
        }

        /// <summary>
        /// Derived classes override this to watch a different host for broken connections.
        /// </summary>
        protected virtual string ConnectionUrl
        {
            get { return ServerUrl; }
        }
        /// <summary>
        /// Invokes the ConnectionLostEvent. Calls EventArgs.Empty as parameter.
        /// </summary>
        private void RaiseNotConnectedEvent()
        {
            EventHandler handler; 

            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot leave a null to invoke.
            handler = InternalConnectionLostEvent;
            if (null != handler)
                handler(this, EventArgs.Empty);
        }

        private void ProcessChannelEvent(object sender, GenuineEventArgs e)
        {
            // Only broken connections to this instance's host raise the event; other hosts and
            // other event types on the global stream are ignored.
            if (e.EventType == GenuineEventType.ConnectionBroken && AreUrlEquals(e.HostInformation.Url))
                RaiseNotConnectedEvent();
        }

        public event EventHandler ConnectionLostEvent
        {
            add
            {
                // Subscribes to the process-wide library event only when the first handler
                // arrives, so an instance nobody listens to is not referenced from that static
                // event.
                if (InternalConnectionLostEvent == null)
                    GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += ProcessChannelEvent;
                InternalConnectionLostEvent += value;
            }
            remove
            {
                InternalConnectionLostEvent -= value;
                // Unsubscribes once the last handler is gone, so the static event no longer holds
                // this instance.
                if (InternalConnectionLostEvent == null)
                    GenuineGlobalEventProvider.GenuineChannelsGlobalEvent -= ProcessChannelEvent;
            }
        }

        private T GetObject<T>()
        {
            // Every server-side proxy goes through the bouncer for ServerUrl, and this returns
            // null when that bouncer is disabled.
            return RemoteServiceProvider.GetObject<T>(ServerUrl);
        }

        private string ServerUrl
        {
            get { return serverUrl; }
            set { serverUrl = value; }
        }

        public Guid ServerId
        {
            get
            {
                // Fetched on first read only; if the server itself returned Guid.Empty, every read
                // would ask again.
                if (serverId == Guid.Empty)
                {
                    IServerIdentifier serverIdentifier = GetObject<IServerIdentifier>();
                    serverId = serverIdentifier.GetServerId();
                }
                return serverId;
            }
        }

        public IDeviceManager DeviceManager
        {
            get
            {
                // Pattern shared by the manager properties below: the proxy is requested on first
                // access and cached for this instance, but a null result is not cached, so the
                // next access asks again.
                if (deviceManager == null)
                {
                    deviceManager = GetObject<IDeviceManager>();
                }
                return deviceManager;
            }
        }

        public ICameraManager CameraManager
        {
            get
            {
                if (cameraManager == null)
                {
                    cameraManager = GetObject<ICameraManager>();
                }
                return cameraManager;
            }
        }

        public IDomeCameraManager DomeCameraManager
        {
            get
            {
                if (domeCameraManager == null)
                {
                    domeCameraManager = GetObject<IDomeCameraManager>();
                }
                return domeCameraManager;
            }
        }

        public IInputManager InputManager
        {
            get
            {
                if (inputManager == null)
                {
                    inputManager = GetObject<IInputManager>();
                }
                return inputManager;
            }
        }

        public IVirtualInputManager VirtualInputManager
        {
            get
            {
                if (virtualInputManager == null)
                {
                    virtualInputManager = GetObject<IVirtualInputManager>();
                }
                return virtualInputManager;
            }
        }

        public IRelayManager RelayManager
        {
            get
            {
                if (relayManager == null)
                {
                    relayManager = GetObject<IRelayManager>();
                }
                return relayManager;
            }
        }

        public IDecoderManager DecoderManager
        {
            get
            {
                if (decoderManager == null)
                {
                    decoderManager = GetObject<IDecoderManager>();
                }
                return decoderManager;
            }
        }

        public ISequenceManager SequenceManager
        {
            get
            {
                if (sequenceManager == null)
                {
                    sequenceManager = GetObject<ISequenceManager>();
                }
                return sequenceManager;
            }
        }

        public IAnalogMonitorManager AnalogMonitorManager
        {
            get
            {
                if (analogMonitorManager == null)
                {
                    analogMonitorManager = GetObject<IAnalogMonitorManager>();
                }
                return analogMonitorManager;
            }
        }

        public IRecorderManager RecorderManager
        {
            get
            {
                if (recorderManager == null)
                {
                    recorderManager = GetObject<IRecorderManager>();
                }
                return recorderManager;
            }
        }

        public ICompoundEventManager CompoundEventManager
        {
            get
            {
                if (compoundEventManager == null)
                {
                    compoundEventManager = GetObject<ICompoundEventManager>();
                }
                return compoundEventManager;
            }
        }

        public IScheduleManager ScheduleManager
        {
            get
            {
                if (scheduleManager == null)
                {
                    scheduleManager = GetObject<IScheduleManager>();
                }
                return scheduleManager;
            }
        }

        public IMatrixManager MatrixManager
        {
            get
            {
                if (matrixManager == null)
                {
                    matrixManager = GetObject<IMatrixManager>();
                }
                return matrixManager;
            }
        }

        public ILogbook Logbook
        {
            get
            {
                if (logbook == null)
                {
                    logbook = GetObject<ILogbook>();
                }
                return logbook;
            }
        }

        public ISendManager SendManager
        {
            get
            {
                if (sendNotification == null)
                {
                    sendNotification = GetObject<ISendManager>();
                }
                return sendNotification;
            }
        }

        /// <summary>
        /// Virtual so that RemoteClientApi can take the alarm and event managers from the client
        /// instead.
        /// </summary>
        public virtual IAlarmManager AlarmManager
        {
            get
            {
                if (alarmManager == null)
                {
                    alarmManager = GetObject<IAlarmManager>();
                }
                return alarmManager;
            }
        }
        
        public virtual IEventManager EventManager
        {
            get
            {
                if (eventManager == null)
                {
                    eventManager = GetObject<IEventManager>();
                }
                return eventManager;
            }
        }

        public ILicenseChecker LicenseChecker
        {
            // Same first-use caching as above, written with the null-coalescing operator.
            get { return licenseChecker ?? (licenseChecker = GetObject<ILicenseChecker>()); }
        }
    }
}
