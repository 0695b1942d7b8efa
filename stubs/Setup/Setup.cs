// Stand-in for tortetro_setup.exe, the setup that an update of Tortetro downloads and starts
// (FormUpdate starts it with the program to start again as its argument). It installs nothing:
// it records that it ran by writing its arguments to tortetro_setup.txt beside itself.
using System;
using System.IO;

static class Setup
{
    static void Main(string[] args)
    {
        File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tortetro_setup.txt"), string.Join(" ", args));
    }
}
