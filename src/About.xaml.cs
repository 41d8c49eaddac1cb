namespace WindowsNetworkFixandOptimizerUtility
{
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Navigation;

    /// <summary>
    /// Interaction logic for About.xaml.
    /// </summary>
    public partial class About : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="About" /> class.
        /// </summary>
        public About()
        {
            this.InitializeComponent();

            var assembly = Assembly.GetExecutingAssembly();
            var fileVersion = FileVersionInfo.GetVersionInfo(assembly.Location);
            string tmpVersion = fileVersion.FileVersion;
            var currentVersion = tmpVersion.Substring(0, tmpVersion.Length - 4);
            this.tbversion.Text = $"Version {currentVersion} Public Beta";

            string copyRightTMP = fileVersion.LegalCopyright;
            string copyRightYears = copyRightTMP.Substring(copyRightTMP.LastIndexOf(" ")).Trim();
            this.TextBlock3.Text = "© 2020 - " + copyRightYears;
        }

        /// <summary>
        /// Hyper Link clicked.
        /// </summary>
        /// <param name="sender"> . </param>
        /// <param name="e"> . </param>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("explorer.exe", e.Uri.ToString());
        }
    }
}
