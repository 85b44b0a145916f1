// Stand-in for the program's updater, autoupdate.exe, which jieshulebox starts when the user takes
// an update: it only appends the time to autoupdate.log beside itself and exits.
using System;
using System.IO;

class AutoUpdate
{
    static void Main()
    {
        //Started as the program names it, folder\autoupdate.exe: the backslash is a separator here too.
        string exe = typeof(AutoUpdate).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "autoupdate.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " autoupdate started" + Environment.NewLine);
    }
}
