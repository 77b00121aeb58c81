// Stand-in for the servo drive the program commissions: a console program that loads the
// program's dictionary file (XDD) as its object store and serves the drive's links on 127.0.0.1.
//   mono DriveStandIn.exe <dictionary.xdd> [text=PORT] [can=PORT] [node=ID] [ads=PORT] [dcp=PORT]
//        [serial=LINK] [name=STATION] [type=TYPE] [mac=02-00-00-00-00-01] [ip=127.0.0.1]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace DriveStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DriveStandIn.exe <dictionary.xdd> [text=PORT] [can=PORT] [node=ID] [ads=PORT] [dcp=PORT] [serial=LINK] [name=..] [type=..] [mac=..] [ip=..]");
                return 2;
            }
            Dictionary<string, string> opt = args.Skip(1).Select(a => a.Split(new[] { '=' }, 2))
                .ToDictionary(a => a[0], a => a.Length > 1 ? a[1] : "");
            Drive drive = new Drive(args[0]);
            Console.WriteLine("dictionary: " + drive.Count + " objects from " + args[0]);
            string v;
            if (opt.TryGetValue("text", out v))
                Links.Serve(Convert.ToInt32(v), s => Links.TextSession(drive, s));
            if (opt.TryGetValue("can", out v))
            {
                int node = opt.ContainsKey("node") ? Convert.ToInt32(opt["node"]) : 10;
                Links.Serve(Convert.ToInt32(v), s => Links.CanSession(drive, node, s));
            }
            if (opt.TryGetValue("ads", out v))
                Links.Serve(Convert.ToInt32(v), s => Links.AdsSession(drive, s));
            if (opt.TryGetValue("dcp", out v))
            {
                Links.Station st = new Links.Station
                {
                    name = opt.ContainsKey("name") ? opt["name"] : "syvevan-drive",
                    type = opt.ContainsKey("type") ? opt["type"] : "SYVEVAN",
                    mac = (opt.ContainsKey("mac") ? opt["mac"] : "02-00-00-00-00-01").Split('-', ':').Select(x => Convert.ToByte(x, 16)).ToArray(),
                    ip = IPAddress.Parse(opt.ContainsKey("ip") ? opt["ip"] : "127.0.0.1").GetAddressBytes(),
                    mask = new byte[] { 255, 0, 0, 0 },
                };
                Links.ServeDcp(Convert.ToInt32(v), st);
            }
            if (opt.TryGetValue("serial", out v))
                Links.ServePty(v, drive);
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
