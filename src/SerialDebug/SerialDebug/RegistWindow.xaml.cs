/*
 * Shows a link that opens the purchase page in the default browser, and an OK button that shows a
 * restart notice and closes the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace SerialDebug
{
    /// <summary>
    /// Interaction logic for RegistWindow.xaml
    /// </summary>
    public partial class RegistWindow : Window
    {
        private string BUY_URL = "http://shop.example/";
        public RegistWindow()
        {
            InitializeComponent();
        }

        private void buyHlk_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(BUY_URL);
        }

        private void okBtn_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is read or saved here; the button only shows the notice and then closes.
            MessageBox.Show("重启软件后功能生效!!", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
            this.Close();
        }
    }
}
