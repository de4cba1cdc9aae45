/*
 * Displays a message window with a single OK button: the constructor sets the owner, title and
 * message text and plays the system beep, and clicking OK sets DialogResult to true.
 */
using System.Windows;
using System.Media;

namespace Salesforce_Data_Dictionary_Creator
{
    /// <summary>
    /// Interaction logic for WindowAlert.xaml
    /// </summary>
    public partial class WindowAlert : Window
    {
        public WindowAlert(Window owner, string WindowTitle, string Question)
        {
            InitializeComponent();

            this.Owner = owner;
            this.Title = WindowTitle;
            this.I_Message.Text = Question;
           SystemSounds.Beep.Play();
        }

        private void B_OK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
