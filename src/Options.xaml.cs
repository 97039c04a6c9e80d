/*
 * Options dialog that loads the screenshot folder, screenshot file name and software-only render
 * flag from the application settings, lets the user edit them, and saves all three on OK. The
 * folder button fills the folder box from a folder picker. OK first rejects file names with
 * invalid characters. If the render flag changed, OK offers a restart, because App applies that
 * flag only at startup.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace PXSeriesManager
{
    /// <summary>
    /// Options.xaml の相互作用ロジック
    /// </summary>
    public partial class Options : Window
    {
        public Options()
        {
            InitializeComponent();

            TextBoxDir.Text = Properties.Settings.Default.ScreenShotDirPath;
            ScreenShotFileName.Text = Properties.Settings.Default.ScreenShotFileName;
            chk_SoftwareOnlyRenderMode.IsChecked = Properties.Settings.Default.SoftwareOnlyRenderMode;
        }

        private void ButtonOpenDir_Click(object sender, RoutedEventArgs e)
        {
            WPFFolderBrowser.WPFFolderBrowserDialog ofd = new WPFFolderBrowser.WPFFolderBrowserDialog();

            // The picker starts in the video folder setting, not in the current screenshot folder.
            ofd.InitialDirectory = Properties.Settings.Default.VideoDirPath;

            if (ofd.ShowDialog(this) == true)
            {
                // Cancelling the picker leaves the text box unchanged.
                TextBoxDir.Text = ofd.FileName;
            }
        }

        private bool IsValidFilename(string testName)
        {
            // Builds a regex character class from every character the OS forbids in file names.
            // Escape stops characters such as a backslash from breaking the class. An empty name
            // matches nothing and passes.
            string strTheseAreInvalidFileNameChars = new string(System.IO.Path.GetInvalidFileNameChars());

            System.Text.RegularExpressions.Regex regContainsABadCharacter =
           new System.Text.RegularExpressions.Regex("[" + System.Text.RegularExpressions.Regex.Escape(strTheseAreInvalidFileNameChars) + "]");
            if (regContainsABadCharacter.IsMatch(testName))
            {
                return false;
            }

            return true;
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            // ファイル名の入力チェック
            if (!IsValidFilename(ScreenShotFileName.Text))
            {
                // Shows the error, returns focus to the name box and returns without setting
                // DialogResult, so the dialog stays open.
                lbErrMsg.Visibility = System.Windows.Visibility.Visible;
                ScreenShotFileName.Focus();
                e.Handled = true;
                return;
            }
            else
            {
                lbErrMsg.Visibility = System.Windows.Visibility.Hidden;
            }

            // True when the checkbox differs from the stored flag, with an indeterminate checkbox
            // counting as unchecked. It is computed before the save below overwrites the stored
            // value.
            bool isChanged = Properties.Settings.Default.SoftwareOnlyRenderMode == (chk_SoftwareOnlyRenderMode.IsChecked == true) ? false : true;

            Properties.Settings.Default.SoftwareOnlyRenderMode = chk_SoftwareOnlyRenderMode.IsChecked == true;
            Properties.Settings.Default.ScreenShotDirPath = TextBoxDir.Text;
            Properties.Settings.Default.ScreenShotFileName = ScreenShotFileName.Text;
            Properties.Settings.Default.Save();

            // レンダリングモードを変更した場合はアプリを再起動させる
            if (isChanged)
            {
                // The message text comes from the first merged resource dictionary.
                String message = (String)Application.Current.Resources.MergedDictionaries[0]["Msg_OptionChangeNeedRestart"];
                var ret = MessageBox.Show(message, "", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                switch (ret)
                {
                    case MessageBoxResult.Yes:
                        // Launches a new instance of the executable before shutting this one down.
                        // The settings are already saved, so the new instance reads the new render
                        // mode.
                        System.Diagnostics.Process.Start(System.Windows.Application.ResourceAssembly.Location);
                        Application.Current.Shutdown();
                        break;
                    case MessageBoxResult.No:
                        break;
                    default:
                        break;
                }
            }

            // オプションウインドウを閉じる
            DialogResult = true;
        }

        private void btnDialogCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog without saving anything.
            DialogResult = false;
        }
    }
}
