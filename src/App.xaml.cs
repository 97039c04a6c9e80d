/*
 * Applies the saved software-only render setting at startup. Any exception that reaches the UI
 * dispatcher becomes a warning box instead of ending the process.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;


namespace PXSeriesManager
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Applies the saved render mode before the first window shows.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            // RenderOptions.ProcessRenderMode applies to the whole process, so it is set before
            // base.OnStartup runs. A changed setting therefore takes effect only on the next
            // launch.
            if (PXSeriesManager.Properties.Settings.Default.SoftwareOnlyRenderMode)
            {
                RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;
            }
            base.OnStartup(e);
        }

        void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Shows only the exception message, not its type or stack trace.
            MessageBox.Show("An unhandled exception just occurred: " + e.Exception.Message, "Exception", MessageBoxButton.OK, MessageBoxImage.Warning);
            // Marking the exception handled keeps the application running after the box is
            // dismissed.
            e.Handled = true;
        }
    }
}
