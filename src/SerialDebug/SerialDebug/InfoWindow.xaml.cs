/*
 * Lets the user download an updated executable and launch it. A click on the check-update button
 * disables the button, shows the progress bar and starts two asynchronous downloads into the
 * application's base directory: the executable into an update subfolder and an XML file beside it.
 * Only the executable download has progress and completion handlers, so the button text, progress
 * bar and messages track that file alone. On success the button is rewired so that its next click
 * starts the downloaded file and ends this process.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows;

namespace SerialDebug
{
    /// <summary>
    /// Interaction logic for InfoWindow.xaml
    /// </summary>
    public partial class InfoWindow : Window
    {
        string DOWNLOAD_FILE_URL = "http://www.updates.example/tools/ModbusDebug/download/ModbusDebug.exe";
        string PLUGIN_FILE_URL = "http://www.updates.example/tools/ModbusDebug/download/plugin-nginx.xml";
        string SAVE_FILE_PATH = AppDomain.CurrentDomain.BaseDirectory + "update\\ModbusDebug.exe";
        string SAVE_PLUGIN_PATH = AppDomain.CurrentDomain.BaseDirectory + "plugin-nginx.xml";
        public InfoWindow()
        {
            InitializeComponent();
        }

        private void UpdateHlk_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://file.updates.example/_system/ModbusDebug/changelog.htm");
        }

        /// <summary>
        /// 下载文件到本地
        /// </summary>
        public void DownloadFile()
        {
            WebClient wc = new WebClient();
            wc.DownloadProgressChanged += wc_DownloadProgressChanged;
            wc.DownloadFileCompleted += wc_DownloadFileCompleted;
            // DownloadFileAsync does not create missing folders, so the update subfolder is
            // created first; CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(SAVE_FILE_PATH));
            wc.DownloadFileAsync(new Uri(DOWNLOAD_FILE_URL), SAVE_FILE_PATH);
            // This client has no handlers, so a failure of the XML download is never shown and
            // never affects the button.
            WebClient pluginClient = new WebClient();
            pluginClient.DownloadFileAsync(new Uri(PLUGIN_FILE_URL), SAVE_PLUGIN_PATH);

        }

        void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // On failure the button is re-enabled with its original handler still attached, so
                // the user can retry the download.
                this.CheckUpdateBtn.Content = "下载更新";
                this.CheckUpdateBtn.IsEnabled = true;
                this.ProgressBar1.Visibility = System.Windows.Visibility.Hidden;
                MessageBox.Show(this, "下载失败：" + e.Error.Message, "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            this.CheckUpdateBtn.Content = "启动它";
            // The download handler is removed before the launch handler is added, so later clicks
            // start the executable instead of downloading again.
            this.CheckUpdateBtn.Click-=CheckUpdateBtn_Click;
            this.CheckUpdateBtn.Click += (s, args) => UpdateApp_Click();
            this.CheckUpdateBtn.IsEnabled = true;
            this.ProgressBar1.Visibility = System.Windows.Visibility.Hidden;
            MessageBox.Show(this,"下载完成","提示",MessageBoxButton.OK,MessageBoxImage.Information);
        }

        private void UpdateApp_Click()
        {
            string cmd= AppMod.Rootpath+"\\update\\ModbusDebug.exe";
            // The path here comes from AppMod.Rootpath, not from the base directory used when
            // saving, so both must point to the same folder.
            if (File.Exists(cmd) == false)
            {
                MessageBox.Show("更新程序不存在，无法自动更新", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                // Environment.Exit ends the process here, so Process.Start below is never reached
                // for a missing file.
                Environment.Exit(5);
            }
            Process.Start(cmd);
            Environment.Exit(1);
        }

        void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // For example, at 42 percent the button reads "42%" and the bar value is 42.
            CheckUpdateBtn.Content = e.ProgressPercentage + "%";
            this.ProgressBar1.Value = e.ProgressPercentage;
        }

        private void CheckUpdateBtn_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the button first keeps a second click from starting overlapping downloads.
            this.CheckUpdateBtn.IsEnabled = false;
            this.CheckUpdateBtn.Content = "正在下载...";
            this.ProgressBar1.Visibility = System.Windows.Visibility.Visible;
            DownloadFile();
        }
    }
}
