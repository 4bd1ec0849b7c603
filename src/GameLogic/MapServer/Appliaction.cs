/*
 * Listens for TCP connections on the host and port read from the JSON config. Start must run
 * before Tick, which is meant to be called repeatedly. Each call logs and closes whatever
 * connections are waiting, and Stop ends listening.
 */
using System.Net;
using System.Net.Sockets;
using org.vxwo.csharp.json;

namespace MapServer
{
    class Appliaction
    {
        TcpListener listener;

        public bool IsRunning { get; private set; }

        public Appliaction(JsonValue json)
        {
            listener = new TcpListener(IPAddress.Parse(json["ServiceHost"].GetString()), json["Port"].GetInt32());
        }

        public void Start()
        {
            listener.Start();
            IsRunning = true;
        }

        public void Tick()
        {
            // Pending guards AcceptSocket from blocking, so one call drains every queued
            // connection and then returns.
            while (IsRunning && listener.Pending())
            {
                // The using declaration disposes the socket at the end of each iteration, closing
                // the connection right after its endpoint is logged.
                using var socket = listener.AcceptSocket();
                XNet.Libs.Utility.Debuger.Log(socket.RemoteEndPoint);
            }
        }

        public void Stop()
        {
            IsRunning = false;
            listener.Stop();
        }
    }
}
