/*
 * Shows an about dialog owned by the calling window. The constructor fills a label with the
 * version and build date, read from static members of MainWindow, followed by fixed notice text.
 * Three mouse-up handlers each pass a fixed web address to Process.Start.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Salesforce_Data_Dictionary_Creator
{
    /// <summary>
    /// Interaction logic for WindowAbout.xaml
    /// </summary>
    public partial class WindowAbout : Window
    {
        public WindowAbout(Window owner)
        {
            InitializeComponent();
            Owner = owner;

            // Lines are joined with Environment.NewLine, and the doubled breaks leave a blank line
            // between the version block, the notice block and the contact block.
            this.I_Notice.Content = "Version " + MainWindow.Current_Version.ToString() + " (" + MainWindow.Build_Date + ")" + System.Environment.NewLine + System.Environment.NewLine + "Copyright(c) 2023" + System.Environment.NewLine + "All rights reserved." + System.Environment.NewLine + System.Environment.NewLine + "Contoso Labs" + System.Environment.NewLine + "support@contosolabs.example";
        }

        private void I_Twitter_MouseUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://twitter.com/ContosoLabs");
        }

        private void I_LinkedIn_MouseUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.linkedin.com/in/contoso-labs/");
        }

        private void I_Website_MouseUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://contosolabs.example");
        }
    }
}
