/*
 * Extends the server API with managers reached through a desktop client instance. The constructor
 * contacts the client first, asks it for the main server address and then runs the server login.
 * Server-side managers therefore come from that server, while the client-only managers and the
 * alarm and event managers are proxies at the client URL. Each manager proxy is created on first
 * access and then reused.
 */
using System;
using System.Runtime.Remoting;
using Ixdalin.Vms.SDK.Internal;

namespace Ixdalin.Vms.SDK
{
    public class RemoteClientApi : RemoteServerApi, IClientApi
    {
        private IContentManager contentManager;
        private IDocumentManager documentManager;
        private ITimelineManager timelineManager;
        private ISequenceManager sequenceManager;
        private IApplicationManager applicationManager;
        private IAlarmManager alarmManager;
        private IEventManager eventManager;

        private string clientUrl = string.Empty;

        public RemoteClientApi(string clientAddress, string user, string password)
        {
            try
            {
                // The client must be reachable here, because its IServerAddress service supplies
                // the server URL passed to Init, which authenticates against that server.
                ClientUrl = AddressValidator.GetHostUrl(clientAddress);
                IServerAddress serverAddress = GetObject<IServerAddress>();
                string serverUrl = serverAddress.GetMainServerAddress();
                Init(serverUrl, user, password);
            }
            catch (Exception e)
            {
                // Every failure, including an ArgumentException from the address check or login,
                // surfaces as an SdkException that carries only the message.
                throw new SdkException(e);
            }
        }

        /// <summary>
        /// Connection-lost notifications are matched against the client URL, not the server URL.
        /// </summary>
        protected override string ConnectionUrl
        {
            get { return ClientUrl; }
        }

        private string ClientUrl
        {
            get { return clientUrl; }
            set { clientUrl = value; }
        }

        private T GetObject<T>()
        {
            return (T) Activator.GetObject(typeof (T), ClientUrl + typeof (T).Name);
        }

        public IContentManager ContentManager
        {
            get
            {
                if (contentManager == null)
                {
                    contentManager = GetObject<IContentManager>();
                }
                return contentManager;
            }
        }

        public IDocumentManager DocumentManager
        {
            get
            {
                if (documentManager == null)
                {
                    documentManager = GetObject<IDocumentManager>();
                }
                return documentManager;
            }
        }

        public ITimelineManager TimelineManager
        {
            get
            {
                if (timelineManager == null)
                {
                    timelineManager = GetObject<ITimelineManager>();
                }
                return timelineManager;
            }
        }

        /// <summary>
        /// This is declared without override, so it hides the base property: a RemoteServerApi
        /// reference returns the server's sequence manager, and this type returns the client's.
        /// </summary>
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

        public IApplicationManager ApplicationManager
        {
            get
            {
                if (applicationManager == null)
                {
                    applicationManager = GetObject<IApplicationManager>();
                }
                return applicationManager;
            }
        }

        /// <summary>
        /// Overrides the server version so that alarms, like events below, go through the client
        /// instance.
        /// </summary>
        public override IAlarmManager AlarmManager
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

        public override IEventManager EventManager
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
    }
}
