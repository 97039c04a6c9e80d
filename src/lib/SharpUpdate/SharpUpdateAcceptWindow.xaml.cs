/*
 * Dialog that shows an available update's version and changelog and returns the user's choice
 * through DialogResult, true for yes and false for no. The constructor runs InitializeComponent
 * first because the title, icon, label and text box it fills come from the XAML.
 */
using System.Windows;

namespace PXSeriesManager.lib.SharpUpdate
{
    /// <summary>
    /// Interaction logic for SharpUpdateAcceptWindow.xaml
    /// </summary>
    public partial class SharpUpdateAcceptWindow : Window
    {
        private ISharpUpdatable applicationInfo;
        private SharpUpdateXml updateInfo;

        public SharpUpdateAcceptWindow(ISharpUpdatable applicationInfo, SharpUpdateXml updateInfo)
        {
            InitializeComponent();
            this.applicationInfo = applicationInfo;
            this.updateInfo = updateInfo;

            // Localized strings come from the first merged resource dictionary, so one must be
            // merged before this window is built or the index throws.
            ResourceDictionary resourceDic = Application.Current.Resources.MergedDictionaries[0];

            // Set title to include the app name
            this.Title = string.Format("{0}-{1}", this.applicationInfo.ApplicationName, resourceDic["FormTitle_UpdateAccept"]);

            // Add the application icon if one exists
            if (this.applicationInfo.ApplicationIcon != null)
            {
                this.Icon = this.applicationInfo.ApplicationIcon;
            }

            // Set new version label
            lblNewVersion.Content = string.Format("{0} {1}", resourceDic["UpdateAvaliableLabelNewVersion"], this.updateInfo.Version.ToString());

            // Set changelog
            this.txtDescription.AppendText(this.updateInfo.Description);
        }

        /// <summary>
        /// Yes and No set DialogResult before closing so ShowDialog returns the answer.
        /// </summary>
        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
