// Stand-in for ShengJi.exe, the updater that Program.Main starts when a newer version is on the
// server; the real updater is another program. It only says that it was started.
using System;

namespace ShengJi
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("ShengJi.exe started: a newer version is available.");
        }
    }
}
