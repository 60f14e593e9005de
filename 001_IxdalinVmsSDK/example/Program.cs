/*
 * Command-line example that opens a RemoteServerApi session, prints the server id and every
 * camera, then registers printing receivers for alarms and events and a connection-lost handler,
 * and waits for Enter. Arguments are read from the end: the last two are user and password, and an
 * address is taken only when there are three or more. Exit code 2 means too few arguments, 1 means
 * an exception escaped the try block, and 0 means a normal end.
 */
using System;
using Ixdalin.Vms.SDK;

namespace Ixdalin.Vms.SDK.Example
{
    /// <summary>
    /// Connects to a VMS server, lists its cameras and prints the alarms and events that arrive.
    /// Usage: Ixdalin.Vms.SDK.Example.exe [address] user password
    /// </summary>
    internal static class Program
    {
        private class PrintingAlarmReceiver : AlarmReceiver
        {
            public override void OnAlarm(AlarmData alarmData)
            {
                Console.WriteLine("Alarm: {0} ({1})", alarmData.DisplayName, alarmData.State);
            }
        }

        private class PrintingEventReceiver : EventReceiver
        {
            public override void OnEvent(EventData eventData)
            {
                Console.Write("Event: " + eventData);
            }
        }

        private static int Main(string[] args)
        {
            // With fewer than two arguments there is no user or password to pass.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Ixdalin.Vms.SDK.Example.exe [address] user password");
                return 2;
            }
            // With exactly two arguments the address is the empty string; with args
            // {"host","u","p"} the address is "host", and with four arguments args[1] is never
            // read.
            string address = args.Length > 2 ? args[0] : "";
            try
            {
                // User and password are indexed from the end, so the same call works with or
                // without an address.
                RemoteServerApi api = new RemoteServerApi(address, args[args.Length - 2], args[args.Length - 1]);
                Console.WriteLine("ServerId: " + api.ServerId);
                foreach (DeviceInfo<Camera> camera in api.CameraManager.GetCameraInfoList())
                    Console.WriteLine("Camera: " + camera);

                api.AlarmManager.Register(new PrintingAlarmReceiver());
                api.EventManager.Register(new PrintingEventReceiver());
                api.ConnectionLostEvent += (sender, e) => Console.WriteLine("Connection lost.");

                Console.WriteLine("Waiting for alarms and events; press Enter to end.");
                // Blocks the main thread while the registered receivers print what arrives.
                Console.ReadLine();
                // The list is fetched again, so the count may differ from the list printed at
                // start.
                Console.WriteLine("Cameras: " + api.CameraManager.GetCameraInfoList().Count);
                return 0;
            }
            catch (Exception e)
            {
                // Any failure, including one from the constructor, is reduced to its message and
                // exit code 1.
                Console.WriteLine("Error: " + e.Message);
                return 1;
            }
        }
    }
}
