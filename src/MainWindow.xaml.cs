using System.Windows;

namespace PXSeriesManager
{
    /// <summary>
    /// The window App.xaml starts; it opens the Options dialog.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void MenuItemOptions_Click(object sender, RoutedEventArgs e)
        {
            new Options { Owner = this }.ShowDialog();
        }
    }
}
