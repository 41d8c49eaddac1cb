namespace WindowsNetworkFixandOptimizerUtility
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for WindowTable.xaml.
    /// </summary>
    public partial class WindowTable : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowTable" /> class.
        /// </summary>
        public WindowTable()
        {
            this.InitializeComponent();

            this.Title = "Output NICs and Addresses";

            // The rows are built before the text table; both read the MainWindow dictionaries and
            // neither changes them.
            this.AddControlsToSPControls();
            this.CreateTextOutput();
        }

        /// <summary>
        /// Create the comma separated text output for the user to copy.
        /// </summary>
        public void CreateTextOutput()
        {
            // With no entries this stays 0, so the NIC column is still 7 characters wide.
            int longestNameCount = 0;
            foreach (var key in MainWindow.dictNICName_IP.Keys)
            {
                string name = string.Empty;
                if (MainWindow.dictNICName_IP.ContainsKey(key))
                {
                    name = key;
                    var tmpCount = name.Length;

                    if (tmpCount > longestNameCount)
                    {
                        longestNameCount = tmpCount;
                    }
                }
            }

            // Every cell is left-padded by AddSpaces, so columns line up in the monospaced output
            // box. If the longest NIC name is 10 characters, the NIC column is 17 wide. Longer
            // values are not cut, so they push later columns out of line.
            string line = this.AddSpaces("NIC", longestNameCount + 7) + ", " + this.AddSpaces("IP Address", 17) + ", " + this.AddSpaces("Subnet Mask", 17) + ", " + this.AddSpaces("Gateway", 17) + ".\n";
            line += "----------------------------------------------------------------------------------------------------------\n";

            // Loop through dictionaries assembling final text.
            foreach (var key in MainWindow.dictNICName_IP.Keys)
            {
                string ipAddress = string.Empty;
                string subnet = string.Empty;
                string gateway = string.Empty;

                if (MainWindow.dictNICName_IP.ContainsKey(key))
                {
                    // The key itself is the NIC name.
                    ipAddress = MainWindow.dictNICName_IP[key];
                }

                // Masks and gateways are keyed by address. A missing entry leaves the cell empty,
                // padded to 17 spaces.
                if (MainWindow.dictIP_SM.ContainsKey(MainWindow.dictNICName_IP[key]))
                {
                    subnet = MainWindow.dictIP_SM[MainWindow.dictNICName_IP[key]];
                }

                if (MainWindow.dictIP_DG.ContainsKey(MainWindow.dictNICName_IP[key]))
                {
                    gateway = MainWindow.dictIP_DG[MainWindow.dictNICName_IP[key]];
                }

                // CSV output assembly
                line = line + this.AddSpaces(key, longestNameCount + 7) + ", " + this.AddSpaces(ipAddress, 17) + ", " + this.AddSpaces(subnet, 17) + ", " + this.AddSpaces(gateway, 17) + ".\n";
            }

            this.tboxOutput.Text = line;
        }

        /// <summary>
        /// Add controls for NIC and Addresses to the window controls.
        /// </summary>
        public void AddControlsToSPControls()
        {
            int longestNameCount = 0;
            foreach (var key in MainWindow.dictNICName_IP.Keys)
            {
                string name = string.Empty;
                if (MainWindow.dictNICName_IP.ContainsKey(key))
                {
                    name = key;
                    var tmpCount = name.Length;

                    if (tmpCount > longestNameCount)
                    {
                        longestNameCount = tmpCount;
                    }
                }
            }

            // Add spacing around the Output for the controls to show.
            int widthOfColumnOne = (longestNameCount * 7) + 45;
            this.colOne.Width = new GridLength(widthOfColumnOne);

            // Loop through the NICs adding a row of controls for each.
            string key1;
            for (int i = 0; i < MainWindow.dictNICName_IP.Count; i++)
            {
                var tmpSTKPNL = new StackPanel();
                tmpSTKPNL.Orientation = Orientation.Horizontal;

                var pair = MainWindow.dictNICName_IP.ElementAt(i);
                key1 = pair.Key;

                var tmpTboxOne = new TextBox();
                tmpTboxOne.TextAlignment = TextAlignment.Right;
                tmpTboxOne.FontFamily = new FontFamily("Courier New");
                tmpTboxOne.Width = widthOfColumnOne;
                tmpTboxOne.Text = pair.Key;

                var tmpBTNone = new Button();
                tmpBTNone.Width = 25;
                tmpBTNone.FontFamily = new FontFamily("Courier New");
                tmpBTNone.Content = "C";
                // CopyBtn_Click casts Tag back to TextBox, so every button wired to it must carry
                // its TextBox here.
                tmpBTNone.Tag = tmpTboxOne;
                tmpBTNone.Click += this.CopyBtn_Click;

                tmpSTKPNL.Children.Add(tmpTboxOne);
                tmpSTKPNL.Children.Add(tmpBTNone);

                // If a lookup throws, only this box and button pair is dropped, so a NIC with no
                // gateway has no gateway box.
                try
                {
                    string IPAddr = MainWindow.dictNICName_IP[key1];
                    var tmpTbox2 = new TextBox();
                    tmpTbox2.TextAlignment = TextAlignment.Right;
                    tmpTbox2.FontFamily = new FontFamily("Courier New");
                    tmpTbox2.Width = 115;
                    tmpTbox2.Text = IPAddr;

                    var tmpBTN2 = new Button();
                    tmpBTN2.Width = 25;
                    tmpBTN2.FontFamily = new FontFamily("Courier New");
                    tmpBTN2.Content = "C";
                    tmpBTN2.Tag = tmpTbox2;
                    tmpBTN2.Click += this.CopyBtn_Click;

                    tmpSTKPNL.Children.Add(tmpTbox2);
                    tmpSTKPNL.Children.Add(tmpBTN2);
                }
                catch
                {
                }

                // The mask is looked up by the NIC's address, not by its name. A missing mask leaves
                // the box empty, as in the text output, so the gateway stays in its own column.
                try
                {
                    string SM = MainWindow.dictIP_SM.GetValueOrDefault(MainWindow.dictNICName_IP[key1], string.Empty);
                    var tmpTbox3 = new TextBox();
                    tmpTbox3.TextAlignment = TextAlignment.Right;
                    tmpTbox3.FontFamily = new FontFamily("Courier New");
                    tmpTbox3.Width = 115;
                    tmpTbox3.Text = SM;

                    var tmpBTN3 = new Button();
                    tmpBTN3.Width = 25;
                    tmpBTN3.FontFamily = new FontFamily("Courier New");
                    tmpBTN3.Content = "C";
                    tmpBTN3.Tag = tmpTbox3;
                    tmpBTN3.Click += this.CopyBtn_Click;

                    tmpSTKPNL.Children.Add(tmpTbox3);
                    tmpSTKPNL.Children.Add(tmpBTN3);
                }
                catch
                {
                }

                try
                {
                    string DG = MainWindow.dictIP_DG[MainWindow.dictNICName_IP[key1]];
                    var tmpTbox4 = new TextBox();
                    tmpTbox4.TextAlignment = TextAlignment.Right;
                    tmpTbox4.FontFamily = new FontFamily("Courier New");
                    tmpTbox4.Width = 115;
                    tmpTbox4.Text = DG;

                    var tmpBTN4 = new Button();
                    tmpBTN4.Width = 25;
                    tmpBTN4.FontFamily = new FontFamily("Courier New");
                    tmpBTN4.Content = "C";
                    tmpBTN4.Tag = tmpTbox4;
                    tmpBTN4.Click += this.CopyBtn_Click;

                    tmpSTKPNL.Children.Add(tmpTbox4);
                    tmpSTKPNL.Children.Add(tmpBTN4);
                }
                catch
                {
                }

                this.spControls.Children.Add(tmpSTKPNL);
            }
        }

        /// <summary>
        /// Copy individual addresses to the clipboard.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        public void CopyBtn_Click(object sender, RoutedEventArgs e)
        {
            // Throws InvalidCastException if the sender is not a Button or its Tag is not a
            // TextBox.
            Button btn = (Button)sender;

            TextBox tmp = (TextBox)btn.Tag;
            Clipboard.SetText(tmp.Text);
        }

        /// <summary>
        /// Copy output to the clipboard.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CopyWindowTable_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(this.tboxOutput.Text);
        }

        /// <summary>
        /// Close the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CloseWindowTable_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Add spacing to the strings used to display the table.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public string AddSpaces(string str, int width)
        {
            // Right-aligns str to width by prepending spaces: AddSpaces("NIC", 10) gives 7 spaces
            // then "NIC". When str is already width or longer, it is returned unchanged. A null
            // str throws.
            int strSize = str.Length;
            int numOfSpacesNeeded = width - strSize;

            string tmpSpace = string.Empty;
            for (int curSpaces = 0; curSpaces < numOfSpacesNeeded; curSpaces++)
            {
                tmpSpace += " ";
            }

            return tmpSpace + str;
        }
    }
}
