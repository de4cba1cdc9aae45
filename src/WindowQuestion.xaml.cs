/*
 * Shows a question in a dialog with a title and owner chosen by the caller; ShowDialog returns
 * true only after OK is clicked.
 */
using System.Windows;

namespace Salesforce_Data_Dictionary_Creator
{
    public partial class WindowQuestion : Window
    {
        public WindowQuestion(Window owner, string WindowTitle, string Question)
        {
            InitializeComponent();
            this.Owner = owner;
            this.Title = WindowTitle;
            I_Message.Text = Question;
        }

        private void B_OK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult also closes the window; closing it any other way makes
            // ShowDialog return false.
            this.DialogResult = true;
        }
    }
}
