// Stand-in for the Belikov GenuineChannels transport (outside code that no registry serves).
// Only the members that the SDK's RemoteServerAPI.cs calls; a gtcp:// channel that hands the
// real work on to the framework's TcpChannel and reports a broken connection to its host.
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.Security;

namespace Belikov.GenuineChannels
{
    /// <summary>
    /// Kinds of channel events.
    /// </summary>
    public enum GenuineEventType
    {
        /// <summary>
        /// A call found the connection to its host broken or refused.
        /// </summary>
        ConnectionBroken
    }

    /// <summary>
    /// The remote host of a connection.
    /// </summary>
    public class HostInformation
    {
        internal HostInformation(string url)
        {
            Url = url;
        }

        /// <summary>
        /// The host as gtcp://host:port, without a trailing slash.
        /// </summary>
        public string Url { get; private set; }
    }

    /// <summary>
    /// Describes a channel event.
    /// </summary>
    public class GenuineEventArgs : EventArgs
    {
        internal GenuineEventArgs(GenuineEventType eventType, HostInformation hostInformation)
        {
            EventType = eventType;
            HostInformation = hostInformation;
        }

        /// <summary>
        /// What happened.
        /// </summary>
        public GenuineEventType EventType { get; private set; }

        /// <summary>
        /// The host it happened with.
        /// </summary>
        public HostInformation HostInformation { get; private set; }
    }

    /// <summary>
    /// Raises the events of every channel of the process.
    /// </summary>
    public static class GenuineGlobalEventProvider
    {
        /// <summary>
        /// Raised for each event of any channel.
        /// </summary>
        public static event EventHandler<GenuineEventArgs> GenuineChannelsGlobalEvent;

        internal static void Raise(object sender, GenuineEventArgs e)
        {
            EventHandler<GenuineEventArgs> handler = GenuineChannelsGlobalEvent;
            if (handler != null)
                handler(sender, e);
        }
    }
}

namespace Belikov.GenuineChannels.Security
{
    /// <summary>
    /// Security applied to a session; None sends the messages as they are.
    /// </summary>
    [Flags]
    public enum SecuritySessionAttributes
    {
        /// <summary>
        /// No encryption or signing.
        /// </summary>
        None = 0
    }

    /// <summary>
    /// Key provider of the basic (plain) security session.
    /// </summary>
    public class KeyProvider_Basic
    {
    }

    /// <summary>
    /// Parameters of the security session that a channel uses.
    /// </summary>
    public class SecuritySessionParameters
    {
        private readonly string keyName;
        private readonly SecuritySessionAttributes attributes;
        private readonly TimeSpan closeAfterInactivity;

        /// <summary>
        /// Names the key from the key store, the attributes and the inactivity time.
        /// </summary>
        public SecuritySessionParameters(string keyName, SecuritySessionAttributes attributes, TimeSpan closeAfterInactivity)
        {
            this.keyName = keyName;
            this.attributes = attributes;
            this.closeAfterInactivity = closeAfterInactivity;
        }
    }
}

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>
    /// Settings shared by the connections of one channel.
    /// </summary>
    public class TransportContext
    {
        private readonly KeyStore keyStore = new KeyStore();

        /// <summary>
        /// The named keys of the channel's security sessions.
        /// </summary>
        public KeyStore IKeyStore
        {
            get { return keyStore; }
        }

        /// <summary>
        /// The security session that the channel's connections use.
        /// </summary>
        public SecuritySessionParameters SecuritySessionParameters { get; set; }
    }

    /// <summary>
    /// Key providers by name.
    /// </summary>
    public class KeyStore
    {
        private readonly Hashtable keys = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Stores the key provider under the name.
        /// </summary>
        public void SetKey(string name, KeyProvider_Basic provider)
        {
            keys[name] = provider;
        }
    }
}

namespace Belikov.GenuineChannels.GenuineTcp
{
    /// <summary>
    /// A gtcp:// channel over TCP. With a "port" property it listens on that port, without one on
    /// a free port, always on 127.0.0.1, so that the other side can call back.
    /// </summary>
    public class GenuineTcpChannel : IChannelSender, IChannelReceiver
    {
        private const string Scheme = "gtcp://";
        private readonly TcpChannel channel;
        private readonly TransportContext transportContext = new TransportContext();

        /// <summary>
        /// Creates the channel from its properties: name, port and InvocationTimeout (ms).
        /// </summary>
        public GenuineTcpChannel(IDictionary properties, IClientChannelSinkProvider clientSinkProvider, IServerChannelSinkProvider serverSinkProvider)
        {
            Hashtable tcpProperties = new Hashtable();
            tcpProperties["name"] = properties["name"] ?? "gtcp";
            tcpProperties["port"] = properties["port"] ?? 0;
            tcpProperties["bindTo"] = "127.0.0.1";
            tcpProperties["machineName"] = "localhost";
            if (properties["InvocationTimeout"] != null)
                tcpProperties["timeout"] = properties["InvocationTimeout"];

            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
            BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();
            clientProvider.Next = new WatchSinkProvider();
            channel = new TcpChannel(tcpProperties, clientSinkProvider ?? clientProvider, serverSinkProvider ?? serverProvider);
        }

        /// <summary>
        /// The key store and security session of the channel.
        /// </summary>
        public TransportContext ITransportContext
        {
            get { return transportContext; }
        }

        public string ChannelName
        {
            get { return channel.ChannelName; }
        }

        public int ChannelPriority
        {
            get { return channel.ChannelPriority; }
        }

        public object ChannelData
        {
            get { return channel.ChannelData; }
        }

        public string Parse(string url, out string objectURI)
        {
            return channel.Parse(ToTcp(url) ?? url, out objectURI);
        }

        public IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
        {
            objectURI = null;
            string target = url;
            IChannelDataStore store = remoteChannelData as IChannelDataStore;
            if (target == null && store != null && store.ChannelUris != null && store.ChannelUris.Length > 0)
                target = store.ChannelUris[0];
            string tcpUrl = ToTcp(target);
            if (tcpUrl == null)
                return null;

            IMessageSink sink = channel.CreateMessageSink(url == null ? null : tcpUrl, remoteChannelData, out objectURI);
            if (sink == null)
                return null;
            return new HostSink(sink);
        }

        public string[] GetUrlsForUri(string objectURI)
        {
            return channel.GetUrlsForUri(objectURI);
        }

        public void StartListening(object data)
        {
            channel.StartListening(data);
        }

        public void StopListening(object data)
        {
            channel.StopListening(data);
        }

        private static string ToTcp(string url)
        {
            if (url == null)
                return null;
            if (url.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
                return "tcp://" + url.Substring(Scheme.Length);
            return url.StartsWith("tcp://", StringComparison.OrdinalIgnoreCase) ? url : null;
        }

        /// <summary>
        /// Sends the calls to one host with their __Uri pointed at tcp://.
        /// </summary>
        private class HostSink : IMessageSink
        {
            private readonly IMessageSink next;

            public HostSink(IMessageSink next)
            {
                this.next = next;
            }

            public IMessageSink NextSink
            {
                get { return next; }
            }

            public IMessage SyncProcessMessage(IMessage msg)
            {
                Rewrite(msg);
                return next.SyncProcessMessage(msg);
            }

            public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
            {
                Rewrite(msg);
                return next.AsyncProcessMessage(msg, replySink);
            }

            private static void Rewrite(IMessage msg)
            {
                string uri = msg.Properties["__Uri"] as string;
                if (uri != null && uri.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
                    msg.Properties["__Uri"] = ToTcp(uri);
            }
        }

        /// <summary>
        /// Puts a WatchSink in front of the TCP transport of each host.
        /// </summary>
        private class WatchSinkProvider : IClientChannelSinkProvider
        {
            public IClientChannelSinkProvider Next { get; set; }

            public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
            {
                IClientChannelSink next = Next.CreateSink(channel, url, remoteChannelData);
                IChannelDataStore store = remoteChannelData as IChannelDataStore;
                string target = url ?? (store != null && store.ChannelUris.Length > 0 ? store.ChannelUris[0] : "");
                string host = target.Substring(target.IndexOf("://", StringComparison.Ordinal) + 3);
                int slash = host.IndexOf('/');
                return next == null ? null : new WatchSink(next, Scheme + (slash < 0 ? host : host.Substring(0, slash)));
            }
        }

        /// <summary>
        /// Raises ConnectionBroken when the transport to its host fails (connection refused or
        /// broken: Mono reports either as a RemotingException, SocketException or IOException).
        /// </summary>
        private class WatchSink : IClientChannelSink
        {
            private readonly IClientChannelSink next;
            private readonly string hostUrl;

            public WatchSink(IClientChannelSink next, string hostUrl)
            {
                this.next = next;
                this.hostUrl = hostUrl;
            }

            public IClientChannelSink NextChannelSink
            {
                get { return next; }
            }

            public IDictionary Properties
            {
                get { return next.Properties; }
            }

            public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                try
                {
                    next.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
                }
                catch (Exception e)
                {
                    if (e is RemotingException || e is SocketException || e is IOException)
                        GenuineGlobalEventProvider.Raise(this, new GenuineEventArgs(GenuineEventType.ConnectionBroken, new HostInformation(hostUrl)));
                    throw;
                }
            }

            public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
            {
                next.AsyncProcessRequest(sinkStack, msg, headers, stream);
            }

            public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
            {
                next.AsyncProcessResponse(sinkStack, state, headers, stream);
            }

            public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
            {
                return next.GetRequestStream(msg, headers);
            }
        }
    }
}
