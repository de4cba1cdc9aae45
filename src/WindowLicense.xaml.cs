/*
 * Lets the user enter a registered email address and serial number, checks them through
 * MainWindow's static licensing members, and reports each outcome in a scrolling message log. The
 * window works on a clone of the passed settings, so new credentials reach the caller only through
 * GetSettings. The Cancel button's caption also serves as state: it reads "Close" once a validated
 * license's agreement has been accepted, and GetAnswer, the status icon and the dialog result all
 * depend on that text. A background thread waits for MainWindow's background check to finish
 * before it enables Activate and sets the icon.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Salesforce_Data_Dictionary_Creator
{
    /// <summary>
    /// Interaction logic for WindowLicense.xaml
    /// </summary>
    public partial class WindowLicense : System.Windows.Window
    {
        /// <summary>
        /// Clone of the caller's settings. Edits land here and reach the caller only through
        /// GetSettings.
        /// </summary>
        MainWindow.MySettings theSettings;
        /// <summary>
        /// Set when the user confirms removal or declines the agreement. The caller reads it
        /// through GetDelete.
        /// </summary>
        private bool Delete = false;
        public WindowLicense(System.Windows.Window owner, MainWindow.MySettings inputSettings)
        {
            InitializeComponent();
            Owner = owner;
            theSettings = inputSettings.Clone();
            resetCredentials();
            // Activate stays disabled until updateIconThread sees that the background check has
            // finished and re-enables it.
            B_Activate.IsEnabled = false;
            updateIcon();
            // The message reflects the state at construction: an active license, or stored
            // credentials that failed. With no stored credentials nothing is logged.
            if (MainWindow.IsLicenseActivated)
            {
                MessageLogAdd("License is active! " + MainWindow.LicenseExpirationDate);
            }
            else if (theSettings.S_Licensing_Username != "" && theSettings.S_Licensing_SerialNo != "")
            {
                MessageLogAdd("License could not activate! " + MainWindow.LicenseExpirationDate);
            }
            I_Username.Focus();
        }

        void MessageLogAdd(string s)
        {
            // Dispatcher.Invoke runs the update on the UI thread, so this method can be called
            // from background threads as well.
            this.Dispatcher.Invoke(() =>
            {
                // The first message replaces the empty text and later ones are appended on a new
                // line, so the log never starts with a blank line.
                if (O_MessageLog.Text == null || O_MessageLog.Text == "")
                {
                    O_MessageLog.Text = s;
                }
                else
                {
                    O_MessageLog.Text += Environment.NewLine + s;
                }
                O_MessageLog.ScrollToEnd();
            });
        }

        /// <summary>
        /// Restores both boxes from the cloned settings and discards any unsaved typing.
        /// </summary>
        public void resetCredentials()
        {
            I_Username.Text = theSettings.S_Licensing_Username;
            I_Password.Password = theSettings.S_Licensing_SerialNo;
        }

        public void updateIcon()
        {
            // A background thread keeps the polling in updateIconThread off the UI thread and does
            // not keep the process alive on exit.
            Thread thread = new Thread(new ThreadStart(updateIconThread))
            {
                IsBackground = true
            };
            thread.Start();
        }
        public void updateIconThread()
        {
            // Polls every 100 ms until MainWindow reports its background check complete. There is
            // no timeout.
            while (!MainWindow.IsBackgroundCheckComplete)
                Thread.Sleep(100);
            this.Dispatcher.Invoke(() =>
            {
                B_Activate.IsEnabled = true;
                // Shows the green check when MainWindow holds an active license or when this
                // dialog has already accepted one (Cancel reads "Close").
                if (MainWindow.IsLicenseActivated || GetAnswer)
                {
                    O_Indicator.Source = new BitmapImage(new Uri(@"graphics\green_check.png", UriKind.Relative));
                }
                else
                {
                    O_Indicator.Source = new BitmapImage(new Uri(@"graphics\red_cross.png", UriKind.Relative));
                }
            });
        }

        public MainWindow.MySettings GetSettings
        {
            get
            {
                return theSettings;
            }
        }

        /// <summary>
        /// True only when the Cancel button's caption is "Close", which B_Activate_Click sets after
        /// the agreement is accepted.
        /// </summary>
        public bool GetAnswer
        {
            get
            {
                if (B_Cancel.Content.ToString() == "Close")
                    return true;
                return false;
            }
        }

        public bool GetDelete
        {
            get
            {
                return Delete;
            }
        }

        /// <summary>
        /// The dialog result is true only in the "Close" state, so it matches GetAnswer.
        /// </summary>
        private void B_Cancel_Click(object sender, RoutedEventArgs e)
        {
            if (B_Cancel.Content.ToString() == "Close")
                DialogResult = true;
            else
                DialogResult = false;
        }

        private void I_Delete_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Removal is offered only when a license is active. Confirming sets Delete and closes
            // with a false result, so DialogResult alone looks like a cancel.
            if (MainWindow.IsLicenseActivated || GetAnswer)
            {
                WindowQuestion w = new WindowQuestion(this, "Remove License?", "This action will remove your Licensing license and credentials from this machine. Are you sure?");
                if (w.ShowDialog() == true)
                {
                    Delete = true;
                    DialogResult = false;
                }
            }
            else
            {
                MessageLogAdd("There are no active licenses to delete.");
            }
        }

        private void I_Username_GotFocus(object sender, RoutedEventArgs e)
        {
            I_Username.SelectAll();
        }

        /// <summary>
        /// Selection is deferred. SelectPassword waits on a background thread and then queues
        /// SelectAll on the dispatcher, so it runs after the current GotFocus handling.
        /// </summary>
        private void I_Password_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(I_Password.Password))
            {
                Thread thread = new Thread(new ThreadStart(SelectPassword))
                {
                    IsBackground = true
                };
                thread.Start();
            }
        }

        /// <summary>
        /// Selects the contents of the password box
        /// </summary>
        private void SelectPassword()
        {
            // After a short pause, BeginInvoke posts SelectAll to the UI thread without waiting
            // for it to run.
            Thread.Sleep(10);
            I_Password.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Normal,
                new SimpleDelegate(delegate ()
                {
                    I_Password.SelectAll();
                }));
        }

        private delegate void SimpleDelegate();

        private void B_Activate_Click(object sender, RoutedEventArgs e)
        {
            // Both fields must be non-empty. Otherwise only a prompt is logged and nothing is
            // disabled.
            if (I_Username.Text == "" || I_Password.Password.ToString() == "")
            {
                MessageLogAdd("Please enter your registered email address and serial number.");
            }
            else
            {
                // Inputs and buttons are locked and the icon turns red while validation runs.
                // Cancel is reset to "Cancel", so GetAnswer reads false until a new agreement is
                // accepted.
                O_Indicator.Source = new BitmapImage(new Uri(@"graphics\red_cross.png", UriKind.Relative));
                I_Username.IsEnabled = false;
                I_Password.IsEnabled = false;
                B_Activate.IsEnabled = false;
                B_Cancel.IsEnabled = false;
                B_Cancel.Content = "Cancel";
                B_Activate.IsDefault = true;
                B_Cancel.IsDefault = false;
                this.Dispatcher.Invoke(() =>
                {
                    MessageLogAdd("Validating license...");
                });
                // This runs on the UI thread, so validation finishes before the next lines read
                // IsLicenseActivated.
                MainWindow.ValidateLicense(I_Username.Text, I_Password.Password.ToString());
                // A snapshot of the result that picks the branch below.
                bool hold = MainWindow.IsLicenseActivated;
                if (MainWindow.IsLicenseActivated)
                {
                    MessageLogAdd("License is active! " + MainWindow.LicenseExpirationDate);
                }
                else
                {
                    MessageLogAdd("License could not activate! " + MainWindow.LicenseExpirationDate);
                }
                this.Dispatcher.Invoke(() =>
                {
                    I_Username.IsEnabled = true;
                    I_Password.IsEnabled = true;
                    B_Activate.IsEnabled = true;
                    B_Cancel.IsEnabled = true;
                });
                // Failed validation: restore the Activate/Cancel default roles and return focus to
                // the username.
                if (hold == false)
                {
                    this.Dispatcher.Invoke(() =>
                    {
                        B_Cancel.Content = "Cancel";
                        B_Activate.IsDefault = true;
                        B_Cancel.IsDefault = false;
                        I_Username.Focus();
                        if (MainWindow.IsLicenseActivated)
                        {
                            resetCredentials();
                        }
                    });
                }
                else
                {
                    // Successful validation: the agreement window is shown modally on the
                    // application dispatcher. Accepting stores the credentials in the cloned
                    // settings and switches Cancel to "Close". Declining sets Delete and closes
                    // with a false result.
                    bool? answer = false;
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        WindowLicenseAgreement w = new WindowLicenseAgreement();
                        answer = w.ShowDialog();
                    });
                    if (answer == true)
                    {
                        this.Dispatcher.Invoke(() =>
                        {
                            theSettings.S_Licensing_Username = I_Username.Text;
                            theSettings.S_Licensing_SerialNo = I_Password.Password;
                            B_Cancel.Content = "Close";
                            B_Activate.IsDefault = false;
                            B_Cancel.IsDefault = true;
                        });
                    }
                    else
                    {
                        Delete = true;
                        DialogResult = false;
                    }
                }
                // Starts a new watcher thread that refreshes the icon and re-enables Activate for
                // the new state.
                updateIcon();
            }
        }
    }
}
