using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Enterprise.Tests;
using Ixdalin.Vms.SDK;
using Xunit;

namespace Ixdalin.Vms.SDK.Tests
{
    public class SdkTests : IClassFixture<SdkTests.Server>
    {
        public class Server : IDisposable
        {
            public readonly StandIn StandIn = new StandIn();

            public void Dispose()
            {
                StandIn.Dispose();
            }
        }

        private class Alarms : AlarmReceiver
        {
            public readonly List<AlarmData> Received = new List<AlarmData>();
            public readonly ManualResetEvent Arrived = new ManualResetEvent(false);

            public override void OnAlarm(AlarmData alarmData)
            {
                Received.Add(alarmData);
                Arrived.Set();
            }
        }

        private class Events : EventReceiver
        {
            public readonly List<EventData> Received = new List<EventData>();
            public readonly ManualResetEvent Arrived = new ManualResetEvent(false);

            public override void OnEvent(EventData eventData)
            {
                Received.Add(eventData);
                Arrived.Set();
            }
        }

        private readonly StandIn standIn;
        private readonly string address;

        public SdkTests(Server server)
        {
            standIn = server.StandIn;
            // The SDK needs a port in the address, as the no-port test shows, so the address is
            // built from the fixture's port.
            address = "localhost:" + standIn.Port;
        }

        [Fact]
        public void S1_ConnectsAndReadsServerId()
        {
            RemoteServerApi api = new RemoteServerApi(address, "operator", "haslo123");

            Assert.NotEqual(Guid.Empty, api.ServerId);
            Assert.Contains(api.ServerId.ToString(), standIn.WaitFor("server id"));
        }

        [Fact]
        public void S1_RefusesWrongPasswordAndAddressesWithoutPort()
        {
            SdkException wrong = Assert.Throws<SdkException>(() => new RemoteServerApi(address, "operator", "zle"));
            Assert.Equal("authentication failed for: operator", wrong.Message);
            // Null credentials fail as well, rather than getting through.
            Assert.Throws<SdkException>(() => new RemoteServerApi(address, null, null));
            // A host with no colon and a host whose port is not a number give the same message.
            Assert.Equal("Invalid Address, no port specified", Assert.Throws<SdkException>(() => new RemoteServerApi("localhost", "operator", "haslo123")).Message);
            Assert.Equal("Invalid Address, no port specified", Assert.Throws<SdkException>(() => new RemoteServerApi("localhost:abc", "operator", "haslo123")).Message);
        }

        [Fact]
        public void S1_EmptyAddressMeansLocalhost5394()
        {
            using (StandIn defaultPort = new StandIn(5394))
                Assert.NotEqual(Guid.Empty, new RemoteServerApi("", "operator", "haslo123").ServerId);
        }

        [Fact]
        public void S2_ClientApiReachesTheDesktopClient()
        {
            RemoteClientApi client = new RemoteClientApi(address, "operator", "haslo123");
            Camera camera = client.CameraManager.GetCameraByLogicalNumber(3);
            ImagePane pane = new ImagePane(1, 2);
            DateTime position = new DateTime(2026, 12, 1, 10, 0, 0);

            Assert.True(client.ApplicationManager.IsInLiveMode());
            client.ApplicationManager.SwitchToPlayback();
            Assert.True(client.ApplicationManager.IsInPlaybackMode());
            Assert.True(client.ContentManager.IsImagePaneEmpty(pane));
            client.ContentManager.DisplayCamera(pane, camera);
            Assert.False(client.ContentManager.IsImagePaneEmpty(pane));
            Assert.Equal(camera, client.ContentManager.GetCameraFromImagePane(pane));
            client.TimelineManager.SetCurrentPosition(position);
            Assert.Equal(position, client.TimelineManager.GetCurrentPosition());
            standIn.WaitFor("DisplayCamera 1/2: 3 Rynek");
            standIn.WaitFor("SetCurrentPosition 2026-12-01 10:00:00");
            client.ApplicationManager.SwitchToLive();

            // The client API authenticates too, so a wrong password fails here just as it does for
            // the server API.
            Assert.Throws<SdkException>(() => new RemoteClientApi(address, "operator", "zle"));
        }

        [Fact]
        public void S3_CameraManagerListsAndFindsCameras()
        {
            ICameraManager cameras = new RemoteServerApi(address, "operator", "haslo123").CameraManager;

            IList<DeviceInfo<Camera>> list = cameras.GetCameraInfoList();
            Assert.Equal(new[] { "Brama", "Parking", "Rynek" }, list.Select(c => c.Name));
            // The expected text has nothing between the two dashes.
            Assert.Equal("Parking -  - Connected", list[1].ToString());
            Camera second = cameras.GetCameraByLogicalNumber(2);
            Assert.Equal(list[1].Device, second);
            // The lookup by number, the lookup by name and the reverse lookup of the number all
            // lead to the second camera, number 2.
            Assert.Equal(2, cameras.GetLogicalNumber(second));
            Assert.Equal(second, cameras.GetCameraByName("Parking"));
            // An unknown number gives null, not an exception.
            Assert.Null(cameras.GetCameraByLogicalNumber(99));
        }

        [Fact]
        public void S4_ReceiversGetAlarmsAndEvents()
        {
            RemoteServerApi api = new RemoteServerApi(address, "operator", "haslo123");
            Alarms alarms = new Alarms();
            Events events = new Events();
            Assert.True(api.AlarmManager.Register(alarms));
            Assert.True(api.EventManager.Register(events));

            standIn.Send("alarm Pożar hala 2");
            standIn.Send("event InputStateChanged On Off");
            // Delivery comes back through remoting callbacks, so the test waits up to ten seconds
            // for each receiver.
            Assert.True(alarms.Arrived.WaitOne(10000));
            Assert.True(events.Arrived.WaitOne(10000));

            // Single also fails if more than one alarm has reached this receiver by now.
            AlarmData alarm = alarms.Received.Single();
            Assert.Equal("Pożar hala 2", alarm.DisplayName);
            Assert.Equal(AlarmState.Active, alarm.State);
            Assert.Equal(api.ServerId, alarm.ServerId);
            EventData data = events.Received.Single();
            Assert.Equal("InputStateChanged", data.Type);
            // NewState is read through the indexer, and State.Old must give the OldState value.
            Assert.Equal("On", data["NewState"]);
            Assert.Equal("Off", data.State.Old);
            Assert.True(data.State.IsValid);
            // Pins the line form in which ToString shows the NewState value, trailing newline
            // included.
            Assert.Contains(" [NewState]: On\n", data.ToString());

            Assert.True(api.AlarmManager.Unregister(alarms));
            Assert.True(api.EventManager.Unregister(events));
        }

        [Fact]
        public void S4_EventDataDefaultsAndStateWithoutStates()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            values["Text"] = "abc";
            EventData data = new EventData("UserEvent", null, "", DateTime.Now, values);

            Assert.Equal("abc", data["Text"]);
            // A missing key gives the empty string, and the two-argument indexer gives the stated
            // default instead.
            Assert.Equal("", data["Missing"]);
            Assert.Equal("brak", data["Missing", "brak"]);
            // With neither NewState nor OldState present, the state is not valid and New reads as
            // empty.
            Assert.False(data.State.IsValid);
            Assert.Equal("", data.State.New);
            Assert.Equal(new[] { "Text" }, data.Select(kv => kv.Key));

            values.Clear();
            values["OldState"] = "Off";
            // One of the two keys alone, here OldState, is enough for State.IsValid.
            Assert.True(new EventData("X", null, "", DateTime.Now, values).State.IsValid);
        }

        [Fact]
        public void S5_ConnectionLostEventFiresWhenTheServerStops()
        {
            using (StandIn own = new StandIn())
            {
                RemoteServerApi api = new RemoteServerApi("localhost:" + own.Port, "operator", "haslo123");
                ICameraManager cameras = api.CameraManager;
                int lost = 0;
                api.ConnectionLostEvent += (s, e) => lost++;
                Assert.Equal(3, cameras.GetCameraInfoList().Count);
                Assert.Equal(0, lost);

                own.Kill();
                // With the server gone, the next remote call fails; by the time it has thrown,
                // ConnectionLostEvent must have been raised at least once.
                Assert.ThrowsAny<Exception>(() => cameras.GetCameraInfoList());
                Assert.True(lost >= 1);
            }
        }
    }
}
