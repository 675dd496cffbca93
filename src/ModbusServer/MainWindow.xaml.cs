/*
 * A WPF window that reads a start address and quantity from two text boxes and validates them in
 * ReadRange. The add buttons then append that range to the coil or holding-register manager and
 * rebind the matching grid. The info and registration buttons open modal dialogs.
 */
using System.Windows;
using ModbusStorage.Models;
using SerialDebug;

namespace ModbusDebug
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        private CoilManager coilManager = new CoilManager();
        private HoldRegisterManager holdRegisterManager = new HoldRegisterManager();

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读取开始地址和数量，不是 0 到 65535 的整数时提示
        /// </summary>
        private bool ReadRange(out ushort start, out ushort quantity)
        {
            quantity = 0;
            // ushort.TryParse rejects negatives, fractions and values above 65535. If the start
            // fails to parse, the second TryParse never runs, which is why quantity is preset
            // above.
            if (ushort.TryParse(StartBox.Text, out start) && ushort.TryParse(QuantityBox.Text, out quantity))
                return true;
            MessageBox.Show(this, "开始地址和数量须为 0 到 65535 的整数", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        private void AddCoilBtn_Click(object sender, RoutedEventArgs e)
        {
            ushort start, quantity;
            if (!ReadRange(out start, out quantity)) return;
            coilManager.Add(start, quantity);
            // Clearing ItemsSource before reassigning it makes the grid re-read the list, even
            // when Coils returns the same object as before.
            CoilGrid.ItemsSource = null;
            CoilGrid.ItemsSource = coilManager.Coils;
        }

        private void AddHoldRegisterBtn_Click(object sender, RoutedEventArgs e)
        {
            ushort start, quantity;
            if (!ReadRange(out start, out quantity)) return;
            holdRegisterManager.Add(start, quantity);
            HoldRegisterGrid.ItemsSource = null;
            HoldRegisterGrid.ItemsSource = holdRegisterManager.HoldRegisters;
        }

        private void InfoBtn_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the dialog closes. Owner ties the dialog to this window.
            new InfoWindow { Owner = this }.ShowDialog();
        }

        private void RegistBtn_Click(object sender, RoutedEventArgs e)
        {
            new RegistWindow { Owner = this }.ShowDialog();
        }
    }
}
