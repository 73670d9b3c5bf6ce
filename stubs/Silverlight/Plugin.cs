// Stand-in for the Silverlight browser plug-in: starts an application and shows its RootVisual as text.
using System;
using System.Windows;

namespace Silverlight
{
    public static class Plugin
    {
        public static void Run(Application application)
        {
            application.OnStartup();
            Console.WriteLine(application.RootVisual);
            application.OnExit();
        }
    }
}
