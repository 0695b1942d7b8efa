using System;
using System.Windows.Forms;

namespace TortetroKonfiguration
{
  static class Program
  {
    /// <summary>
    /// Starts the configuration wizard. With /RunGM it was started from the options of
    /// tortetro.exe, so Cancel starts tortetro.exe again.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.Run(new Form1(Array.IndexOf(args, "/RunGM") >= 0));
    }
  }
}
