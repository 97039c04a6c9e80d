/*
 * Hosts the main window, which checks for an update once it has loaded and opens the Options
 * dialog modally from its menu. It also gives SharpUpdater the application's name, ID, assembly,
 * icon, update XML address and owner window.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using PXSeriesManager.lib.SharpUpdate;

namespace PXSeriesManager
{
    /// <summary>
    /// The window App.xaml starts; it opens the Options dialog and, once loaded, offers updates.
    /// </summary>
    public partial class MainWindow : Window, ISharpUpdatable
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        public string ApplicationName => ApplicationAssembly.GetName().Name;
        public string ApplicationID => ApplicationName;
        public Assembly ApplicationAssembly => Assembly.GetExecutingAssembly();
        public ImageSource ApplicationIcon => Icon;
        public Uri UpdateXmlLocation => new Uri(Properties.Settings.Default.UpdateXmlLocation);
        public Window Context => this;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs synchronously on the UI thread, so the check and any download block the window
            // until they finish.
            new SharpUpdater(this).DoUpdate();
        }

        private void MenuItemOptions_Click(object sender, RoutedEventArgs e)
        {
            new Options { Owner = this }.ShowDialog();
        }
    }
}
