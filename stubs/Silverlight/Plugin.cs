// Stand-in for the Silverlight browser plug-in: starts an application and shows its RootVisual as text.
using System;
using System.Windows;

namespace Silverlight
{
    public static class Plugin
    {
        public static void Run(Application application)
        {
            Call(application, application.OnStartup);
            // Prints the root visual as text to standard output instead of drawing it.
            Console.WriteLine(application.RootVisual);
            Call(application, application.OnExit);
        }

        private static void Call(Application application, Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                application.OnUnhandledException(e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }
    }
}
