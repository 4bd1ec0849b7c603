/*
 * Starts the map server from JSON settings, read from a file named by the first argument or from a
 * built-in default, then calls Tick every 100 ms on a separate thread until a Unix exit signal
 * calls Stop and IsRunning turns false.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using ServerUtility;
using org.vxwo.csharp.json;

namespace MapServer
{
    class Peogram
    {
        static  Appliaction app;

        public static void Main(string[] args)
        {
            string args_data = string.Empty;
            if (args.Length > 0)
            {
                // The argument is resolved against the executable's folder, not the working
                // directory.
                string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, args[0]);
                args_data = System.IO.File.ReadAllText(path, new UTF8Encoding(false));
                XNet.Libs.Utility.Debuger.Log(args_data);
            }
            else
            {
                args_data = "{\"Port\":2001,\"LoginServerProt\":\"1800\",\"LoginServerHost\":\"127.0.0.1\",\"ServiceHost\":\"127.0.0.1\",\"ConfigRoot\":\"../../../../\",\"MaxBattle\":10000}";
            }
            JsonValue json = JsonReader.Read(args_data);
            app = new Appliaction(json);
            app.Start();
            Thread thread=new Thread(Runer);
            thread.IsBackground = false;
            thread.Start();
            UnixExitSignal u = new UnixExitSignal();
            u.Exit += (s, e) => {

                XNet.Libs.Utility.Debuger.Log("App will exit");
                app.Stop();
            };
            while (app.IsRunning)
            {
                Thread.Sleep(100);
            }
            // Join makes Main wait for the tick loop's last Tick to finish.
            thread.Join();
        }

        private static void Runer()
        {
            // One more Tick can run after Stop, because IsRunning is checked before the sleep.
            while (app.IsRunning)
            {
                System.Threading.Thread.Sleep(100);
                app.Tick();
            }
        }
    }
}
