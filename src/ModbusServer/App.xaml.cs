/*
 * Starts the WPF application from its own entry point: it builds App, loads the App.xaml resources
 * and then runs the message loop.
 */
using System;
using System.Windows;

namespace ModbusDebug
{
    // App.xaml 的交互逻辑
    public partial class App : Application
    {
        /// <summary>
        /// 应用程序入口
        /// </summary>
        [STAThread]
        public static void Main()
        {
            ModbusDebug.App app = new ModbusDebug.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
