namespace WindowsNetworkFixandOptimizerUtility
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Windows;

    /// <summary>
    /// Interaction logic for MainWindow.xaml.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// NIC name to the NIC's first IPv4 address.
        /// </summary>
        public static Dictionary<string, string> dictNICName_IP = new Dictionary<string, string>();

        /// <summary>
        /// IPv4 address to its subnet mask.
        /// </summary>
        public static Dictionary<string, string> dictIP_SM = new Dictionary<string, string>();

        /// <summary>
        /// IPv4 address to its NIC's IPv4 default gateway; no entry when the NIC has none.
        /// </summary>
        public static Dictionary<string, string> dictIP_DG = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow" /> class.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clear the dictionaries and fill them again from the machine's network interfaces.
        /// </summary>
        public void GetNICsAndAddresses()
        {
            MainWindow.dictNICName_IP.Clear();
            MainWindow.dictIP_SM.Clear();
            MainWindow.dictIP_DG.Clear();

            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                var tmpProperties = nic.GetIPProperties();

                // One address per NIC, the first IPv4 one; a NIC without one gets no entry.
                var tmpAddress = tmpProperties.UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                if (tmpAddress == null)
                {
                    continue;
                }

                string tmpIP = tmpAddress.Address.ToString();
                MainWindow.dictNICName_IP[nic.Name] = tmpIP;
                MainWindow.dictIP_SM[tmpIP] = tmpAddress.IPv4Mask.ToString();

                var tmpGateway = tmpProperties.GatewayAddresses.FirstOrDefault(g => g.Address.AddressFamily == AddressFamily.InterNetwork);
                if (tmpGateway != null)
                {
                    MainWindow.dictIP_DG[tmpIP] = tmpGateway.Address.ToString();
                }
            }
        }

        /// <summary>
        /// Fill the dictionaries and show the NICs and their addresses.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void OutputNICs_Click(object sender, RoutedEventArgs e)
        {
            this.GetNICsAndAddresses();

            var tmpWindowTable = new WindowTable();
            tmpWindowTable.Owner = this;
            tmpWindowTable.Show();
        }

        /// <summary>
        /// Show the About window.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void About_Click(object sender, RoutedEventArgs e)
        {
            var tmpAbout = new About();
            tmpAbout.Owner = this;
            tmpAbout.ShowDialog();
        }
    }
}
