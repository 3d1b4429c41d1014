// Stand-in for BepInEx: the log a plug-in writes to, one line per message on standard output.
using System;

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName)
        {
            SourceName = sourceName;
        }

        public string SourceName { get; }

        // Console.Out is read at each call, so a test that redirects it sees the lines.
        public void LogInfo(object data) { Console.Out.WriteLine("[Info   :" + SourceName + "] " + data); }

        public void LogWarning(object data) { Console.Out.WriteLine("[Warning:" + SourceName + "] " + data); }
    }
}
