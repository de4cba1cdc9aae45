/*
 * Runs the main window of a tool that logs into Salesforce through the SOAP partner API, lists the
 * org's objects by category and lets the user pick objects and columns for a data dictionary
 * export. Three grids act as pages (login and message log, object list, column list): ShowPage
 * switches between them and CurrentTab reports which one is visible. The constructor fixes the
 * start-up order: message log, column list, settings read from an XML file under the roaming
 * application data folder, field map, list bindings, saved usernames, a background licence check
 * and an optional automatic login with the first saved credential. Passwords and licence values
 * reach the static Settings only after AES_Encrypt, whose key material depends on the settings
 * salt. Static helpers at the end classify objects, build sort keys and map field types to SQL
 * Server column types.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Diagnostics;
using System.Security.Policy;
using System.ComponentModel;
using System.Xml.XPath;

using Salesforce_Data_Dictionary_Creator.sf_partner;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Table;
using System.Net.Http;
using System.Threading;
using File = System.IO.File;
using Microsoft.Win32;

namespace Salesforce_Data_Dictionary_Creator
{
	public partial class MainWindow : Window, INotifyPropertyChanged
	{
		// Whether the program is a Debug version or production (non-debug) version.  Debug versions have additional GUI controls, and maybe other debug tweaks.
		public const bool Debug_Enabled = false;

		/* Tab1/Page1 is login/output/debug.  Tab2/Page2 is Salesforce objects list/selections.  Tab3/Page3 is Salesforce columns/selections
		 * 
		 */

		// Global variables (main menu window & settings, Salesforce objects for login)
		private readonly string settingsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SDDC";
		/// <summary>
		/// Lives inside settingsDirectory; ReadUserSettings creates that directory before this file
		/// is read or saved.
		/// </summary>
		private readonly string settingsFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SDDC\settings.xml";
		private bool cancel_operations;      //Cancel operations if user clicks the Login button again, this switch is set to true...threads all should respect this
		private bool waiting_for_refresh;   //When the user checks/unchecks items in Tab 1, wait a few seconds (ms_refresh_delay) and then save user options/repopulate searchbox results
		/// <summary>
		/// Items source of I_Objects; a plain List raises no change events, so code that refills it
		/// must call I_Objects.Items.Refresh.
		/// </summary>
		private List<SFObject> MasterObjectList = new List<SFObject>();
		/// <summary>
		/// One entry per exportable column, filled once by ListColumns before settings are read;
		/// ApplyFieldMap rewrites its IsSelected flags.
		/// </summary>
		private List<SFColumn> MasterColumnList = new List<SFColumn>();
		private SFObject MasterPreview = new SFObject();
		private bool global_1 = false;               //Temporary variable for various parallelism coding efforts
		private bool downloading_descriptions = false;            //Whether or not object and field descriptions will get downloaded
		private List<SFSelector> sf_selectors = new List<SFSelector>();
		private System.Windows.Controls.GridView gridView = new System.Windows.Controls.GridView();
		private DateTime last_action = DateTime.UtcNow;    //Used for populating search text box after delay
		private int ms_refresh_delay = 1000;      //Delay before repopulating after gui checkbox events
        private DateTime search_last_action = DateTime.UtcNow;    //Used for delay before "searching" (filtering) the search box results
		private string searchString = "";       //Used for delay before "searching" (filtering) the search box results
		/// <summary>
		/// Columns selected whenever the export style is "Field Map". Names starting with cust_ are
		/// also added to the column list as extra columns; the others select a column only when a
		/// Field property has exactly that name.
		/// </summary>
		private List<string> FieldMapColumns = new List<string>(new string[] { "name", "label", "cust_MSSQLDataType", "cust_SalesforceDataType", "cust_Notes", "nillable", "createable", "updateable" });
		private string upgraded;     //This string contains information displayed to the user at startup
		/// <summary>
		/// Set by Login. Its Url moves from the login endpoint to the session's server URL, and it
		/// carries the session header that IsLoggedIn checks.
		/// </summary>
		private SforceService sf_binding;
		private LoginResult lr;
		/// <summary>
		/// Kept after login; its sobjects array (sObjResults) is what FillObjectList filters on
		/// every refresh, so changing the include boxes never calls Salesforce again.
		/// </summary>
		private DescribeGlobalResult dgr;
		private DescribeGlobalSObjectResult[] sObjResults;
		private DescribeSObjectResult[] describeSObjectResults;

		public event PropertyChangedEventHandler PropertyChanged;

		// Colors: https://www.materialui.co/colors
		public Color HeaderBackgroundColor = Color.FromArgb(255, 67, 67, 67);
		public Color LayoutBackgroundColor = Color.FromArgb(255, 153, 153, 153);
		public Color LayoutDividerBackgroundColor = Color.FromArgb(255, 217, 217, 217);
		public Color HeaderBackgroundColorTarget = Color.FromArgb(255, 121, 160, 195);
		public Color HeaderBackgroundColorSource = Color.FromArgb(255, 250, 141, 41);
		public Color HeaderBackgroundColorTechnical = Color.FromArgb(255, 142, 124, 195);
        public Color CellBackgroundColor = Color.FromArgb(255, 217, 217, 217);
        public Color HeaderTextColor = Color.FromArgb(255, 255, 255, 255);     // White
		public Color SummaryTabColor = Color.FromArgb(255, 147, 196, 125);     // Light Green
		public const int LayoutDividerHeight = 4;  // Expressed in pixels
		public const int Section2Rows = 4;             // Estimated rows up to -> Standard, Custom, Managed, Knowledge row
		public const int Section3Rows = 8;             // Estimated rows up to -> dynamic header, layout spacer, filters
		public const double SpacerWidth = 1;       // If widths ever need to be adjusted
		public const double MigrateWidth = 2.71;       // Can be any integer, 2.71 is for display OCD purposes only
		public const double DefaultWidth = 25;          // 25 is also an acceptable width default that makes sense

		// Version/build info
		public const double Current_Version = 1.04;
		public const string Build_Date = "2024.06.13";
		public const string Author = "Example Vendor";
		public const string Author_Website = "https://examplevendor.example";
		public const string Author_Email = "support@examplevendor.example";
		public const string Author_LinkedIn = "https://www.linkedin.com/in/example-vendor/";
		public const string Author_Twitter = "https://twitter.com/ExampleVendor";
		public const string API_Version = "61.0";

		/// <summary>
		/// Each is joined with two characters of the settings salt to make the eight-character
		/// strings that AES_Encrypt and AES_Decrypt check before use.
		/// </summary>
		private const string aes_private = "PRIV01"; //length must be 6
		private const string aes_public = "PUBL01"; //length must be 6

		#region Licensing
		public const string LicensingMessageActive = "License is active!";
		public const string LicensingMessageInactive = "License is inactive.";
		public const string LicensingMessageBlacklist = "This software version has been disabled. Please download the latest version: ";
		public const string LicensingMessageUpdate = "A new version is available for download: ";
		public const string LicensingMessageUnknown = "Please check network connection, or update to the latest version of SDDC.";
		private const int max_excel_rows = 1048576;
		private const int progress_bar_complete_delay = 3000;

        /// <summary>
        /// Read-only views of the two static flags below, which BackgroundLicenseActivation writes
        /// from its worker thread.
        /// </summary>
        public static bool IsLicenseActivated
        {
            get { return LicenseActivated; }
        }
        public static bool IsBackgroundCheckComplete
        {
            get { return BackgroundCheckComplete; }
        }
		public static bool LicenseActivated = false;
		/// <summary>
		/// Set true once the background attempt ends, whether or not a licence was saved and
		/// whether or not the check succeeded.
		/// </summary>
		public static bool BackgroundCheckComplete = false;
		public static string LicenseExpirationDate = "";     // The licence's expiry when active, else the LicensingMessage* that fits

		// Asks the vendor's licence service; its reply is a status line (active, inactive, blacklist or update), then the expiry date when active
		public static void ValidateLicense(string email, string serial)
		{
			// Cleared first so that every failure path below, the exception path included, leaves
			// the licence inactive.
			LicenseActivated = false;
			try
			{
				using (HttpClient client = new HttpClient())
				{
					// S_Network_Timeout is in seconds; ReadUserSettings clamps it to 1..600.
					client.Timeout = TimeSpan.FromSeconds(Settings.S_Network_Timeout);
					FormUrlEncodedContent request = new FormUrlEncodedContent(new Dictionary<string, string> {
						{ "email", email }, { "serial", serial }, { "version", Current_Version.ToString() } });
					// Blocks the calling thread on .Result; BackgroundLicenseActivation runs it on
					// its own thread, so the window stays responsive.
					HttpResponseMessage response = client.PostAsync(Author_Website + "/license", request).Result;
					// A non-success HTTP status throws here and ends in the catch with the
					// unknown-status message.
					response.EnsureSuccessStatusCode();
					// Example: a reply of "active" followed by a second line puts that second
					// line, trimmed, into LicenseExpirationDate. Trim also removes a trailing
					// carriage return when the lines end in CRLF.
					string[] reply = response.Content.ReadAsStringAsync().Result.Split('\n');
					switch (reply[0].Trim())
					{
						case "active":
							// An "active" reply with no second line still activates the licence,
							// with an empty expiry.
							LicenseExpirationDate = reply.Length > 1 ? reply[1].Trim() : "";
							LicenseActivated = true;
							break;
						case "blacklist":
							LicenseExpirationDate = LicensingMessageBlacklist + Author_Website;
							break;
						case "update":
							LicenseExpirationDate = LicensingMessageUpdate + Author_Website;
							break;
						// Any other first line, an empty reply included, counts as inactive.
						default:
							LicenseExpirationDate = LicensingMessageInactive;
							break;
					}
				}
			}
			catch (Exception)
			{
				// Network errors, timeouts, HTTP failures and unreadable replies all end here.
				LicenseExpirationDate = LicensingMessageUnknown;
			}
		}
		// Checks the saved licence, if there is one, on a background thread
		private void BackgroundLicenseActivation()
		{
			Thread thread = new Thread(() =>
			{
				// Username and serial are stored encrypted. If either is missing, no request is
				// made and nothing is logged.
				if (!string.IsNullOrEmpty(Settings.S_Licensing_Username) && !string.IsNullOrEmpty(Settings.S_Licensing_SerialNo))
				{
					ValidateLicense(AES_Decrypt(Settings.S_Licensing_Username), AES_Decrypt(Settings.S_Licensing_SerialNo));
					if (LicenseActivated)
					{
						MessageLogAdd(LicensingMessageActive + " " + LicenseExpirationDate);
					}
					else if (!Settings.S_Hide_Update_Messages || !LicenseExpirationDate.StartsWith(LicensingMessageUpdate))
					{
						// Reached when update messages are not hidden or the text is not an update
						// notice, so blacklist, inactive and unknown-status texts are always
						// logged.
						MessageLogAdd(LicenseExpirationDate);
					}
				}
				BackgroundCheckComplete = true;
			});
			// A background thread does not keep the process alive, so closing the window during a
			// slow check ends the check.
			thread.IsBackground = true;
			thread.Start();
		}
        #endregion

        public int CurrentTab
        {
            get {
                // Pages are tested in the order 1, 2, 3. The result is 0 when none is visible,
                // which ShowPage produces for a number outside 1..3.
                if (G_PrimaryGrid_1.Visibility == Visibility.Visible) {
                    return 1;
                } else if (G_PrimaryGrid_2.Visibility == Visibility.Visible) {
                    return 2;
                } else if (G_PrimaryGrid_3.Visibility == Visibility.Visible) {
                    return 3;
                } else {
                    return 0;
                }
            }
        }

        public bool IsLoggedIn
        {
            get
            {
                // Logged in means a binding exists and holds a non-empty session id from a
                // successful login. The server is not asked, so an expired session still counts as
                // logged in.
                if (sf_binding==null || sf_binding.SessionHeaderValue == null || sf_binding.SessionHeaderValue.sessionId == null || sf_binding.SessionHeaderValue.sessionId.Length==0)
                { return false; }
                else
                {
                    return true;
                }
            }
        }

        public bool ObjectsSelected
        {
            get
            {
                // Stops at the first selected object, while numObjectsSelected below scans the
                // whole list.
                foreach (SFObject sfo in MasterObjectList)
                {
                    if (sfo.IsSelected) { return true; }
                }
                return false;
			}
        }
        public int numObjectsSelected
        {
            get
            {
				int i = 0;
				foreach (SFObject sfo in MasterObjectList)
				{
					if (sfo.IsSelected) { i++; }
				}
				return i;
			}
        }
        public bool ColumnsSelected
        {
            get
            {
                foreach (SFColumn c in MasterColumnList)
                {
                    if (c.IsSelected) { return true; }
                }
                return false;
            }
        }
        public int numColumnsSelected
        {
            get
            {
				int i = 0;
				foreach (SFColumn c in MasterColumnList)
				{
					if (c.IsSelected) { i++; }
				}
				return i;
			}
        }
        public int numFieldsSelected
        {
            get
            {
				// Fields are counted only under selected objects, so a selected field of an
				// unselected object is not counted.
				int i = 0;
                foreach (SFObject sfo in MasterObjectList)
                {
                    if (sfo.IsSelected)
                    {
                        foreach (SFField f in sfo.fields)
                        {
                            if (f.IsSelected) { i++; }
                        }
                    }
                }
                return i;
			}
        }

        // Tab 1: Event handlers for user interaction
		private void Page1Initialize()
		{
			// The well-known production and sandbox login hosts; index 0 makes production the
			// default.
			I_URL.Items.Add("https://login.salesforce.com");
			I_URL.Items.Add("https://test.salesforce.com");
			I_URL.SelectedIndex = 0;
			Page1UsernameRefresh();
		}
		private void Page1UsernameRefresh()
		{
			// Rebuilt from the saved credentials after each change, with one entry per saved
			// username.
			I_Username.Items.Clear();
			foreach (MySettings.Credentials c in Settings.S_Credentials) {
				I_Username.Items.Add(c.S_Username);
			}
		}
		// A saved username fills its password and login URL
		private void I_Username_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Find returns the first credential whose username equals the selection. With no
			// match, for instance while the list is being cleared, the password and URL are left
			// as they are.
			MySettings.Credentials c = Settings.S_Credentials.Find(saved => saved.S_Username == (string)I_Username.SelectedItem);
			if (c != null) {
				I_Password.Password = AES_Decrypt(c.S_Password);
				I_URL.Text = c.S_URL;
			}
		}
		private void B_Login_Click(object sender, RoutedEventArgs e)
		{
			Login();
		}
		private void AutoLogin()
		{
			// Callers must make sure a credential exists; the constructor calls this only when
			// S_Credentials is not empty.
			MySettings.Credentials c = Settings.S_Credentials[0];
			I_Username.Text = c.S_Username;
			I_Password.Password = AES_Decrypt(c.S_Password);
			I_URL.Text = c.S_URL;
			Login();
		}
		private void Login()
		{
			string my_username = I_Username.Text;
			string my_password = I_Password.Password;
			string my_url = I_URL.Text;
			// Only empty username or password is refused here; a bad URL fails later, in the login
			// call.
			if (my_username == "" || my_password == "") {
				MessageLogAdd("Please enter a username and password.");
				return;
			}
			if (Settings.S_Auto_Save_Credentials) {
				// Credentials are saved before the login attempt, so a wrong password is saved as
				// well and replaces the earlier entry for that username.
				MySettings.Credentials saved = new MySettings.Credentials { S_Username = my_username, S_Password = AES_Encrypt(my_password), S_URL = my_url };
				// Replacing by username keeps a single saved entry per user.
				int i = Settings.S_Credentials.FindIndex(c => c.S_Username == my_username);
				if (i >= 0) {
					Settings.S_Credentials[i] = saved;
				} else {
					Settings.S_Credentials.Add(saved);
				}
				SaveUserSettings();
				Page1UsernameRefresh();
				// The refresh clears the combo box items, so the typed username is written back
				// afterwards.
				I_Username.Text = my_username;
			}
			MessageLogAdd("Logging in to " + my_url + " as " + my_username + "...");
			try
			{
				sf_binding = new SforceService();
				// The SOAP partner path with API_Version appended to whichever login host is
				// chosen.
				sf_binding.Url = my_url + "/services/Soap/u/" + API_Version;
				// The binding timeout is in milliseconds, hence seconds times 1000.
				sf_binding.Timeout = Settings.S_Network_Timeout * 1000;
				lr = sf_binding.login(my_username, my_password);
				// Later calls must go to the server URL returned by login and carry the session
				// id. Without these steps, describeGlobal would go to the login host without a
				// session.
				sf_binding.Url = lr.serverUrl;
				sf_binding.SessionHeaderValue = new SessionHeader();
				sf_binding.SessionHeaderValue.sessionId = lr.sessionId;
				MessageLogAdd("Logged in as " + my_username + ".");
			}
			catch (Exception x)
			{
				MessageLogAdd("Login failed: " + x.Message);
				return;
			}
			try
			{
				// If this fails, the session stays in place but the object list stays empty and
				// page 1 stays shown.
				dgr = sf_binding.describeGlobal();
				sObjResults = dgr.sobjects;
				FillObjectList();
				ShowPage(2);
				MessageLogAdd(MasterObjectList.Count + " objects listed.");
			}
			catch (Exception x)
			{
				MessageLogAdd("Listing objects failed: " + x.Message);
			}
		}
		// Save the include boxes and refill the object list, once they have been left alone for ms_refresh_delay
		private void I_Include_Changed(object sender, RoutedEventArgs e)
		{
			// Every click moves the deadline forward, and only the first click of a burst starts a
			// waiting thread.
			last_action = DateTime.UtcNow;
			if (waiting_for_refresh) {
				return;
			}
			waiting_for_refresh = true;
			Thread thread = new Thread(() =>
			{
				// Example: with clicks at 0 ms and 400 ms and the 1000 ms delay, the thread sleeps
				// in 100 ms steps until about 1400 ms, then saves and refills once.
				while ((DateTime.UtcNow - last_action).TotalMilliseconds < ms_refresh_delay) {
					Thread.Sleep(100);
				}
				// Settings, checkboxes and lists belong to the UI thread, so the update runs
				// through Dispatcher.Invoke. The flag is reset there as well, so a click after
				// this point starts a fresh wait.
				Dispatcher.Invoke(() =>
				{
					waiting_for_refresh = false;
					Settings.S_Include_All_Salesforce_Objects = getChecked(I_Include_All_Salesforce_Objects.IsChecked);
					Settings.S_Include_Standard = getChecked(I_Include_Standard.IsChecked);
					Settings.S_Include_Custom = getChecked(I_Include_Custom.IsChecked);
					Settings.S_Include_Managed = getChecked(I_Include_Managed.IsChecked);
					Settings.S_Include_Knowledge = getChecked(I_Include_Knowledge.IsChecked);
					Settings.S_Include_Special = getChecked(I_Include_Special.IsChecked);
					SaveUserSettings();
					FillObjectList();
				});
			});
			thread.IsBackground = true;
			thread.Start();
		}
		// Tab 2: the objects of describeGlobal that the include settings let through, in f_object_sort order
		private void FillObjectList()
		{
			// Every refill creates new SFObject entries, so selections made on the old entries are
			// lost.
			MasterObjectList.Clear();
			if (sObjResults != null) {
				// The f_object_sort key groups objects by category in a fixed order, then by name
				// within each category.
				foreach (DescribeGlobalSObjectResult o in sObjResults.OrderBy(f_object_sort)) {
					string category = f_object_category(o);
					if (IsIncluded(category)) {
						MasterObjectList.Add(new SFObject { name = o.name, category = category });
					}
				}
			}
			I_Objects.Items.Refresh();
		}
		private static bool IsIncluded(string category)
		{
			// Include-all overrides the per-category boxes. Without it, an "Unknown" category, or
			// any value not listed below, is left out.
			if (Settings.S_Include_All_Salesforce_Objects) { return true; }
			switch (category)
			{
				case "Standard":
					return Settings.S_Include_Standard;
				case "Custom":
				case "Custom Setting":
				case "Custom Metadata Type":
					return Settings.S_Include_Custom;
				case "Managed":
				case "Managed Custom Setting":
				case "Managed Custom Metadata Type":
					return Settings.S_Include_Managed;
				case "Knowledge":
					return Settings.S_Include_Knowledge;
				case "Special":
					return Settings.S_Include_Special;
			}
			return false;
		}
		private void B_Page_Click(object sender, RoutedEventArgs e)
		{
			// Each page button holds its page number in Tag; a Tag that is not a number makes
			// Convert.ToInt32 throw.
			ShowPage(Convert.ToInt32(((Button)sender).Tag));
		}
		private void ShowPage(int page)
		{
			// Exactly one grid is visible for pages 1 to 3; any other number hides all three.
			G_PrimaryGrid_1.Visibility = page == 1 ? Visibility.Visible : Visibility.Hidden;
			G_PrimaryGrid_2.Visibility = page == 2 ? Visibility.Visible : Visibility.Hidden;
			G_PrimaryGrid_3.Visibility = page == 3 ? Visibility.Visible : Visibility.Hidden;
		}
		// Tab 3: a checked or unchecked column is kept as a default column while the export style is Data Dictionary
		private void I_Columns_Click(object sender, RoutedEventArgs e)
		{
			// In Field Map style the selection comes from FieldMapColumns, so clicks made then
			// never overwrite the saved default columns.
			if (Settings.S_Export_Style == "Data Dictionary") {
				SaveDefaultColumns();
				SaveUserSettings();
			}
		}

        private void DeleteCurrentCredentials()
		{
			string my_username = I_Username.Text;
			// Only the first credential with the typed username is removed. The break also leaves
			// the loop right after Remove, because a foreach throws once the list it walks has
			// changed.
			foreach (MySettings.Credentials c in Settings.S_Credentials) {
				if (c.S_Username == my_username) {
					Settings.S_Credentials.Remove(c);
					break;
				}
			}
			SaveUserSettings();
			Page1UsernameRefresh();
			I_Username.Text = "";
			I_Username.SelectedIndex = -1;
			I_Password.Password = "";
			// Resets to the first URL, the production host, as Page1Initialize does.
			I_URL.SelectedIndex = 0;
		}
		private void DeleteAllCredentials()
		{
			Settings.S_Credentials.Clear();
			SaveUserSettings();
			Page1UsernameRefresh();
			I_Username.Text = "";
			I_Username.SelectedIndex = -1;
			I_Password.Password = "";
			I_URL.SelectedIndex = 0;
		}

		// Main menu
		private void M_Settings_Click(object sender, RoutedEventArgs e)
		{
			// The dialog gets the current Settings and returns its result in Answer only when
			// confirmed. ApplyFieldMap then reselects columns in case the export style changed.
			WindowSettings w = new WindowSettings(this, Settings);
			if (w.ShowDialog() == true) {
				Settings = w.Answer;
				SaveUserSettings();
				ApplyFieldMap();
			}
		}
		private void M_Filter_Fields_Click(object sender, RoutedEventArgs e)
		{
			WindowFilterFields w = new WindowFilterFields(this, Settings);
			if (w.ShowDialog() == true) {
				Settings = w.Answer;
				SaveUserSettings();
			}
		}
		private void M_License_Click(object sender, RoutedEventArgs e)
		{
			// The dialog shows plain licence values held in a clone, so the stored settings stay
			// encrypted unless the dialog is confirmed.
			MySettings decrypted = Settings.Clone();
			decrypted.S_Licensing_Username = AES_Decrypt(decrypted.S_Licensing_Username);
			decrypted.S_Licensing_SerialNo = AES_Decrypt(decrypted.S_Licensing_SerialNo);
			WindowLicense w = new WindowLicense(this, decrypted);
			if (w.ShowDialog() == true) {
				Settings = w.GetSettings;
				// Values from the dialog are plain text and are encrypted again before saving.
				Settings.S_Licensing_Username = AES_Encrypt(Settings.S_Licensing_Username);
				Settings.S_Licensing_SerialNo = AES_Encrypt(Settings.S_Licensing_SerialNo);
				SaveUserSettings();
			} else if (w.GetDelete) {
				Settings.S_Licensing_Username = "";
				Settings.S_Licensing_SerialNo = "";
				LicenseActivated = false;
				SaveUserSettings();
			}
		}
		private void M_About_Click(object sender, RoutedEventArgs e)
		{
			new WindowAbout(this).ShowDialog();
		}
		private void M_Auto_Login_Click(object sender, RoutedEventArgs e)
		{
			// MenuItem.IsChecked is a plain bool, so it is stored directly.
			Settings.S_Auto_Login = M_Auto_Login.IsChecked;
			SaveUserSettings();
		}
		private void M_Auto_Save_Credentials_Click(object sender, RoutedEventArgs e)
		{
			Settings.S_Auto_Save_Credentials = M_Auto_Save_Credentials.IsChecked;
			SaveUserSettings();
		}
		private void M_Delete_Credentials_Click(object sender, RoutedEventArgs e)
		{
			DeleteCurrentCredentials();
		}
		private void M_Delete_All_Credentials_Click(object sender, RoutedEventArgs e)
		{
			DeleteAllCredentials();
		}

		// Generate and read/write Settings to an XML file
		private void ReadUserSettings()
		{
			// Create settings directory (if needed)
			if (!Directory.Exists(settingsDirectory)) {
				System.IO.Directory.CreateDirectory(settingsDirectory);
			}

			// Read/Save Settings to settings.xml in above directory path...
			if (File.Exists(settingsFile)) {
				MessageLogAddHyperlink("Loading user settings:", settingsFile, settingsDirectory);
				Settings.S_Initialize_Settings = false;
				Settings = Settings.Read(settingsFile);
			} else {
				MessageLogAddHyperlink("Creating user settings:", settingsFile, settingsDirectory);
				Settings.S_Initialize_Settings = true;
			}
            if (Settings.S_Network_Timeout < 1 || Settings.S_Network_Timeout > 600) { Settings.S_Network_Timeout = 20; }     // 20 seconds default, min 1, max 600.
            if (Settings.S_query_Batch_Size < 1 || Settings.S_query_Batch_Size > 2000) { Settings.S_query_Batch_Size = 500; }     // 500 default, min 1, max 2000.
            if (Settings.S_displaySObjects_Batch_Size < 1 || Settings.S_displaySObjects_Batch_Size > 100) { Settings.S_displaySObjects_Batch_Size = 50; }     // 50 default (must be small), min 1, max 100.
            if (Settings.S_Initialize_Settings == false)
			{
				// Versions are compared as numbers, so any difference from this build, older or
				// newer, is reported as a change.
				if (Settings.S_Version == null || Settings.S_Version == "" || Convert.ToDouble(Settings.S_Version) != Current_Version)
				{
					// A new version of the program is being loaded, on which it includes features that were not in a previous version of the settings.xml file
					if (Settings.S_Version == null || Settings.S_Version == "")
					{
						// Upgraded from prior to v1.02; an empty version is read below as none, as null is
						upgraded = "Program version changed to v" + Current_Version.ToString() + ".";
						Settings.S_Version = null;
					}
					else
					{
						// Upgraded from after v1.02 (when settings file versioning was created)
						upgraded = "Program version changed from v" + Settings.S_Version.ToString() + " to v" + Current_Version.ToString() + ".";
					}

					// Not upgraded from after v1.02
					if (Convert.ToDouble(Settings.S_Version) < 1.02) {
						// Saved object sets are cleared
						upgraded += " Saved object sets cleared.";
						Settings.S_Default_Objects.Clear();
					}

					// Not upgraded from after v1.03
					if (Convert.ToDouble(Settings.S_Version) < 1.03) {
						// v1.03 adds a user option to include / exclude page layout details and field mappings to page layouts from Salesforce metadata
						upgraded += " New feature: Page Layouts.";
						Settings.S_Include_Tab_Page_Layouts = true;
					}
				}
			}
			if (Settings.S_Candor == "" || Settings.S_Candor == null) {
				// This salt (Candor) gets overwritten if it's corrupt or missing
				Settings.S_Candor = GenerateRandomString(20);
			}
			// The first and last two salt characters go into the encryption key and IV, so a new
			// salt makes every stored encrypted value unreadable. That is why the licence and the
			// credentials are dropped along with it.
			if (Settings.S_Salt == "" || Settings.S_Salt == null) {
				// Salt gets overwritten if it's corrupt or missing.  Salt wouldn't reflect this change without deleting the users' credentials
				Settings.S_Salt = GenerateRandomString(12);
				Settings.S_Licensing_Username = null;
				Settings.S_Licensing_SerialNo = null;
				Settings.S_Credentials.Clear();     // Salt is gone or corrupt, so can't restore credentials that won't work.
				// A newly created file has nothing to report, so this message is built only for an
				// existing file.
				if (Settings.S_Initialize_Settings == false) {
					if (upgraded == null) {
						upgraded = "Salt missing.";
					}
					upgraded += " Product license and Salesforce credentials cleared.";
				}
			}
			// Written after the upgrade checks, so the next start compares against this build's
			// version.
			Settings.S_Version = Current_Version.ToString();
			if (Settings.S_Initialize_Settings == true) {
				// first load handling
				Settings.S_Auto_Login = true;
				Settings.S_Auto_Save_Credentials = true;
				Settings.S_Open_File_Instead_Of_Directory = true;
				Settings.S_Include_Tab_Object_Summary = true;
				Settings.S_Include_Tab_Picklist_Values = true;
				Settings.S_Include_Tab_Object_Details = true;
				Settings.S_Include_Tab_Page_Layouts = true;
				Settings.S_Customize_Booleans = true;
				Settings.S_Customize_Booleans_True = "Y";
				Settings.S_Customize_Booleans_False = "N";
				Settings.S_Export_Style = "Data Dictionary";
				Settings.S_Include_Standard = true;
				Settings.S_Include_Custom = true;
				Settings.S_Include_Managed = true;
				Settings.S_Include_Knowledge = false;
				Settings.S_Include_Special = false;
				// On first load the salt was empty, so the branch above has already set one. It is
				// replaced here before anything has been encrypted with it.
				Settings.S_Salt = GenerateRandomString(12);
				Settings.S_Picklist_Exclusions.Clear();
				Settings.S_Picklist_Exclusions.Add(new MySettings.PicklistExclusions(true, true, "CurrencyIsoCode"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "IsDeleted"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "MasterRecordId"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "SystemModstamp"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "LastActivityDate"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "LastViewedDate"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "LastReferencedDate"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "IsCustomerPortal"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "Jigsaw"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "JigsawCompanyId"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "ConnectionReceivedId"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "ConnectionSentId"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "IsEmailBounced"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "PhotoUrl"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "EmailBouncedReason"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "EmailBouncedDate"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "LastCURequestDate"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "LastCUUpdatedDate"));
				// End default Exclusions
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "BillingAddress", "Account"));
				// Entries with a third argument name one object, so the field is excluded only on
				// that object; for example, ShippingAddress is excluded only on Account.
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "ShippingAddress", "Account"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "Name", "Contact"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "OtherAddress", "Contact"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "MailingAddress", "Contact"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "ContactPhone", "Case"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "ContactMobile", "Case"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "ContactEmail", "Case"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "ContactFax", "Case"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "HasSelfServiceComments", "Case"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "HasCommentsUnreadByOwner", "Case"));
				Settings.S_Field_Exclusions.Add(new MySettings.FieldExclusions(true, "ForecastCategory", "Opportunity"));
				// Saves the current column selection as the default. ListColumns has already
				// selected every column, so every column starts out as a default.
				SaveDefaultColumns();
				Settings.S_Initialize_Settings = false;
			}
			SaveUserSettings(); // Write the settings file out to disk either way (to refresh the version number and do other nice things) in settingsFile)

			// Overwrite page-state settings (no real use for these past setup)
			M_Auto_Save_Credentials.IsChecked = Settings.S_Auto_Save_Credentials;
			M_Auto_Login.IsChecked = Settings.S_Auto_Login;
			I_Include_All_Salesforce_Objects.IsChecked = Settings.S_Include_All_Salesforce_Objects;
			I_Include_Standard.IsChecked = Settings.S_Include_Standard;
			I_Include_Custom.IsChecked = Settings.S_Include_Custom;
			I_Include_Managed.IsChecked = Settings.S_Include_Managed;
			I_Include_Knowledge.IsChecked = Settings.S_Include_Knowledge;
			I_Include_Special.IsChecked = Settings.S_Include_Special;
		}
		private string GenerateRandomString(int stringlen)
		{
			const string chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!@#$%^*()-=_+[]{}|;:',.?";
			// A negative length gives an empty string instead of an exception.
			char[] result = new char[Math.Max(stringlen, 0)];
			byte[] buffer = new byte[4];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				for (int i = 0; i < result.Length; i++)
				{
					rng.GetBytes(buffer);
					// Each character uses four fresh random bytes read as an unsigned number,
					// taken modulo the alphabet length to index chars.
					result[i] = chars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)chars.Length)];
				}
			}
			return new string(result);
		}
		private void SaveUserSettings()
		{
			// Called after each change that must survive a restart, and again when the window
			// closes.
			Settings.Save(settingsFile);
		}

		#region events-mainwindow
		// Event handlers for MainWindow() Events
		public MainWindow()
		{
			InitializeComponent();

			// Order is important for GUI controls that rely on the rendering of other controls and their data
			G_PrimaryGrid_1.Visibility = Visibility.Visible;
			G_PrimaryGrid_2.Visibility = Visibility.Hidden;
			G_PrimaryGrid_3.Visibility = Visibility.Hidden;
			// The log must exist before ReadUserSettings writes its first messages.
			InitializeMessageBox();
			// Runs before ReadUserSettings, whose first-load defaults save the column selection,
			// and before ApplyFieldMap, which marks columns from the settings.
			ListColumns();
			ReadUserSettings();
			ApplyFieldMap();

			// Bound after the lists are filled. Later refills reuse the same List instances, so
			// these bindings stay valid.
			I_Objects.ItemsSource = MasterObjectList;
			I_Columns.ItemsSource = MasterColumnList;
			I_Preview.ItemsSource = MasterPreview.fields;
			I_Selector.ItemsSource = sf_selectors;
			I_Preview.View = gridView;

			// Runs after the settings are read, so the username list shows the saved credentials.
			Page1Initialize();
			// Runs in the background; its outcome reaches the log later.
			BackgroundLicenseActivation();

			// Hide Debug Menu
			M_Debug.Visibility = Visibility.Hidden;

			// Show messages
			if (upgraded != null) {
				// Set only when ReadUserSettings saw a version change or a lost salt.
				MessageLogAdd(upgraded);
			}

            if (Settings.S_Auto_Login == true && Settings.S_Credentials.Count() > 0)
            {
                AutoLogin();
            }
            else
			{
				MessageLogAdd("Ready.");
			}
		}
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Save user settings between instances
			SaveUserSettings();
		}
		#endregion events-mainwindow-PrimaryGrid

		// Message log (page 1); callable from any thread
		private void InitializeMessageBox()
		{
			// One paragraph holds the whole log, and MessageLogAppend adds to this first block.
			O_MessageLog.Document = new FlowDocument(new Paragraph());
		}
		public void MessageLogAdd(string text)
		{
			// Dispatcher.Invoke is synchronous, so a worker thread waits until the line has been
			// added; on the UI thread it runs at once.
			Dispatcher.Invoke(() => MessageLogAppend(new Run(text)));
		}
		public void MessageLogAddHyperlink(string text, string linkText, string target)
		{
			Dispatcher.Invoke(() =>
			{
				Hyperlink link = new Hyperlink(new Run(linkText));
				// Clicking the link passes target to Process.Start; for the settings messages,
				// target is the settings folder.
				link.Click += (sender, e) => Process.Start(target);
				MessageLogAppend(new Run(text + " "), link);
			});
		}
		private void MessageLogAppend(params Inline[] line)
		{
			Paragraph log = (Paragraph)O_MessageLog.Document.Blocks.FirstBlock;
			// A line break goes before every entry except the first, so the log never starts with
			// an empty line.
			if (log.Inlines.Count > 0) {
				log.Inlines.Add(new LineBreak());
			}
			log.Inlines.AddRange(line);
			O_MessageLog.ScrollToEnd();
		}

		// Columns (page 3): every member of a Salesforce field, and the custom columns of the field map
		private void ListColumns()
		{
			// Every public property of the partner Field type becomes a column with the same name,
			// selected at first.
			foreach (System.Reflection.PropertyInfo member in typeof(sf_partner.Field).GetProperties()) {
				MasterColumnList.Add(new SFColumn(true, member.Name));
			}
			// Only cust_ names are added here. The other field map names select only a column
			// already added from Field with the same name.
			foreach (string column in FieldMapColumns) {
				if (column.StartsWith("cust_")) {
					MasterColumnList.Add(new SFColumn(true, column));
				}
			}
		}
		private void SaveDefaultColumns()
		{
			// Keeps the names of the selected columns, in column-list order, for the settings
			// file.
			Settings.S_Default_Columns = MasterColumnList.Where(c => c.IsSelected).Select(c => c.name).ToList();
		}
		private void ApplyFieldMap()
		{
			foreach (SFColumn c in MasterColumnList) {
				if (Settings.S_Export_Style == "Field Map") {
					// In Field Map style exactly the FieldMapColumns are selected. Otherwise the
					// saved default set decides, and any name missing from it is deselected.
					c.IsSelected = FieldMapColumns.Contains(c.name);
				} else {
					c.IsSelected = Settings.S_Default_Columns.Contains(c.name);
				}
			}
			I_Columns.Items.Refresh();
		}

		#region events-generic
		// Control is simply if the checked === true, it is handled as such without repeating it everywhere else
		private static bool getChecked(Nullable<bool> theCheckbox)
		{
			// A null value (an indeterminate checkbox) counts as unchecked.
			if (theCheckbox.HasValue && theCheckbox == true) { return true; }
			return false;
		}
		public static string AES_Encrypt(String input)
		{
			// Empty input stays empty, so blank fields are saved as blank.
			if (input == "") { return ""; }
			// With a salt of two or more characters, its first two characters complete this string
			// and its last two complete the next. A shorter or missing salt gives the wrong
			// length, and the result is empty.
			String AESKeyToEncryptString = aes_private + f_left(Settings.S_Salt, 2);            // Must be exactly 8
			String AESKeyToHashString = aes_public + f_right(Settings.S_Salt, 2);      // Must be exactly 8
			if (AESKeyToEncryptString.Length != 8 || AESKeyToHashString.Length != 8) { return ""; }

			try
			{
				string output = "";
				Byte[] RGBKeyToEncrypt = new Byte[0];
				// GenerateRandomString draws the salt from an ASCII alphabet, so eight characters
				// become the eight bytes the DES provider needs for its key and IV.
				RGBKeyToEncrypt = System.Text.Encoding.UTF8.GetBytes(AESKeyToEncryptString);
				Byte[] RGBKeyToHash = new Byte[0];
				RGBKeyToHash = System.Text.Encoding.UTF8.GetBytes(AESKeyToHashString);
				Byte[] byteInput = System.Text.Encoding.UTF8.GetBytes(input);
				using (DESCryptoServiceProvider desKey = new DESCryptoServiceProvider())
				{
					MemoryStream ms = new MemoryStream();
					// The first argument is the key and the second the IV. So the string built
					// from aes_public and the end of the salt is the key, and the one built from
					// aes_private and the start of the salt is the IV.
					CryptoStream cryStream = new CryptoStream(ms, desKey.CreateEncryptor(RGBKeyToHash, RGBKeyToEncrypt), CryptoStreamMode.Write);
					cryStream.Write(byteInput, 0, byteInput.Length);
					cryStream.FlushFinalBlock();
					// Base64 lets the ciphertext be stored as text in settings.xml.
					output = Convert.ToBase64String(ms.ToArray());
				}
				return output;
			}
			catch (Exception x)
			{
				// Errors are wrapped in a plain Exception that carries the same message and the
				// original as its inner exception.
				throw new Exception(x.Message, x);
			}
		}
		public static String AES_Decrypt(String input)
		{
			// AES License and User Credentials
			if (input == "") { return ""; }
			// Built exactly as in AES_Encrypt, so a value decrypts only under the same salt it was
			// encrypted with.
			String AESKeyToEncryptString = aes_private + f_left(Settings.S_Salt, 2);            // Must be exactly 8
			String AESKeyToHashString = aes_public + f_right(Settings.S_Salt, 2);      // Must be exactly 8
			if (AESKeyToEncryptString.Length != 8 || AESKeyToHashString.Length != 8) { return ""; }

			try
			{
				string output = "";
				Byte[] RGBKeyToEncrypt = new Byte[0];
				RGBKeyToEncrypt = System.Text.Encoding.UTF8.GetBytes(AESKeyToEncryptString);
				Byte[] RGBKeyToHash = new Byte[0];
				RGBKeyToHash = System.Text.Encoding.UTF8.GetBytes(AESKeyToHashString);

				MemoryStream ms = null;
				Byte[] miInput = new Byte[input.Replace(" ", "+").Length];
				// Spaces are turned back into '+' before Base64 decoding, which restores text
				// where a '+' was replaced by a space.
				miInput = Convert.FromBase64String(input.Replace(" ", "+"));
				using (DESCryptoServiceProvider desKey = new DESCryptoServiceProvider())
				{
					ms = new MemoryStream();
					CryptoStream cryStream = new CryptoStream(ms, desKey.CreateDecryptor(RGBKeyToHash, RGBKeyToEncrypt), CryptoStreamMode.Write);
					cryStream.Write(miInput, 0, miInput.Length);
					// Wrong key material or damaged data makes the padding check fail here, and
					// the catch below wraps the error.
					cryStream.FlushFinalBlock();
					output = System.Text.Encoding.UTF8.GetString(ms.ToArray());
				}
				return output;
			}
			catch (Exception x)
			{
				throw new Exception(x.Message, x);
			}
		}

		// Simple Case Insensitive String Compare
		public static bool CaseInsensitiveCompare(string s1, string s2)
		{
			// Ordinal comparison that ignores case; two nulls are equal, while a null and a string
			// are not.
			return string.Equals(s1, s2, StringComparison.OrdinalIgnoreCase);
		}
		public static string f_strip_linebreaks(string s)
		{
			if (s == null || s == "") { return ""; }
			// Each CRLF, lone CR or lone LF becomes a single space, so "a\r\nb" gives "a b", not
			// "a  b".
			return Regex.Replace(s, @"\r\n?|\n", " ");
		}
		// example from: https://stackoverflow.com/a/2692974/6929343
		public static string f_right(string the_string, int the_length)
		{
			// Returns the last the_length characters: f_right("Account__c", 3) is "__c". A null
			// becomes empty, and a string no longer than the_length is returned whole.
			if (string.IsNullOrEmpty(the_string))
				the_string = string.Empty;
			else if (the_string.Length > the_length)
				the_string =
				the_string.Substring(the_string.Length - the_length,
									 the_length);
			return the_string;
		}
		// example from: https://stackoverflow.com/a/1336373/6929343
		public static string f_left(string the_string, int the_length)
		{
			// Unlike f_right, a null input is returned as null, not as an empty string.
			if (String.IsNullOrEmpty(the_string))
			{
				return the_string;
			}
			else
			{
				// A negative length counts as its absolute value, so f_left("abcdef", -2) gives
				// "ab".
				the_length = Math.Abs(the_length);
			}

			return
			(the_string.Length <= the_length)
			? the_string
			: the_string.Substring(0, the_length);
		}
		// example from: https://stackoverflow.com/a/671397/6929343
		public static string f_rightTrimIf(string sourceString, String matchString)
		{
			// f_rightTrimIf("Account__c", "__c") gives "Account"; a string without the suffix
			// comes back unchanged.
			String checkString = f_right(sourceString, matchString.Length);
			return (checkString == matchString)
			? f_left(sourceString, sourceString.Length - matchString.Length)
			: sourceString;
		}

		// Splits an array by index into two arrays
		public static void Split<T>(T[] array, int index, out T[] first, out T[] second)
		{
			// Take and Skip clamp the index: an index past the end gives the whole array and an
			// empty second part, and a negative index gives an empty first part.
			first = array.Take(index).ToArray();
			second = array.Skip(index).ToArray();
		}
		// Proper Word Casing
		public static string f_properCase(string theString)
		{
			if (String.IsNullOrEmpty(theString)) { return String.Empty; }
			// Single characters are just upper-cased.
			if (theString.Length < 2) { return theString.ToUpper(); }
			// The first trimmed character is upper-cased and the rest lower-cased, so "  hELLO "
			// gives "Hello".
			return f_left(theString.Trim().ToUpper(), 1) + f_right(theString.Trim().ToLower(), (theString.Trim().Length - 1));
		}

		// Overloaded methods that return an object's category string
		public static string f_object_category(DescribeSObjectResult theObject)
		{
			// Both describe results carry the same four values, so both overloads share the string
			// version.
			return f_object_category(theObject.name, theObject.custom, theObject.keyPrefix, theObject.customSetting);
		}
		public static string f_object_category(DescribeGlobalSObjectResult theObject)
		{
			return f_object_category(theObject.name, theObject.custom, theObject.keyPrefix, theObject.customSetting);
		}
		public static string f_object_category(string the_name, bool custom, string keyPrefix, bool customSetting)
		{
			// Custom Setting
			if (customSetting && f_right(the_name, 3) == "__c" && f_left(the_name, the_name.Length - 3).IndexOf("__") > 0) { return "Managed Custom Setting"; }
			if (customSetting) { return "Custom Setting"; }

			// Custom Metadata
			if (f_right(the_name, 5) == "__mdt" && f_left(the_name, the_name.Length - 5).IndexOf("__") > 0) { return "Managed Custom Metadata Type"; }
			if (f_right(the_name, 5) == "__mdt") { return "Custom Metadata Type"; }

			// Special objects; not custom, but namespaced or without a key prefix
			if (!custom)
			{
				// A non-custom object is Special when its name has "__" after at least one
				// character or it has no key prefix; every other non-custom object is Standard.
				if (the_name.IndexOf("__") > 0 || keyPrefix == null) { return "Special"; }
			}

			// Standard-er
			if (!custom) { return "Standard"; }

			// Managed package from AppExchange... various AppExchange naming conventions
			if (f_right(the_name, 3) == "__c" && f_left(the_name, the_name.Length - 3).IndexOf("__") > 0) { return "Managed"; }
			if (f_right(the_name, 4) == "__ka" || f_right(the_name, 5) == "__kav") { return "Knowledge"; }

			// shot in the dark
			if (custom) { return "Custom"; }

			// This should never happen
			return "Unknown";
		}

		public static string f_object_sort(DescribeGlobalSObjectResult theObject)
		{

			string my_obj_category = f_object_category(theObject);
			// The two-digit prefix sorts by category first and name second: "Account", a Standard
			// object, gives "00Account" and sorts before a custom "01Thing__c".
			if (my_obj_category == "Standard") { return "00" + theObject.name; }
			if (my_obj_category == "Custom") { return "01" + theObject.name; }
			if (my_obj_category == "Custom Setting") { return "02" + theObject.name; }
			if (my_obj_category == "Custom Metadata Type") { return "03" + theObject.name; }
			if (my_obj_category == "Managed") { return "04" + theObject.name; }
			if (my_obj_category == "Managed Custom Setting") { return "05" + theObject.name; }
			if (my_obj_category == "Managed Custom Metadata Type") { return "06" + theObject.name; }
			if (my_obj_category == "Knowledge") { return "07" + theObject.name; }
			if (my_obj_category == "Special") { return "08" + theObject.name; }
			return "09" + theObject.name;
		}
		public static string f_field_MSSQL_datatype(Salesforce_Data_Dictionary_Creator.sf_partner.Field field)
		{
			// Converts fields to their MS SQL Server database field types
			// Programmed per field type from Salesforce as per:
			// https://developer.salesforce.com/docs/atlas.en-us.api.meta/api/primitive_data_types.htm
			// https://developer.salesforce.com/docs/atlas.en-us.object_reference.meta/object_reference/sforce_api_calls_describesobjects_describesobjectresult.htm
			// https://developer.salesforce.com/docs/atlas.en-us.object_reference.meta/object_reference/sforce_api_calls_describesobjects_describefieldresult.htm
			// all fields -> // https://docs.microsoft.com/en-us/sql/t-sql/data-types/data-types-transact-sql?view=sql-server-ver15
			string my_field_type = field.type.ToString();
			string my_field_datatype = "";
			string my_field_max_length = "";
			if (my_field_type == "id" || my_field_type == "reference" || my_field_type == "string" || my_field_type == "textarea" || my_field_type == "picklist" || my_field_type == "phone" || my_field_type == "url" || my_field_type == "email" || my_field_type == "multipicklist" || my_field_type == "encryptedstring")
			{
				my_field_datatype = "nvarchar";
				// Example: a string of length 255 gives nvarchar(255), while a text area of length
				// 32768 gives nvarchar(max), since any length above 4000 becomes max.
				if (field.length > 4000)
				{
					my_field_max_length = "(max)";
				}
				else
				{
					my_field_max_length = "(" + field.length.ToString() + ")";
				}
			}
			else if (my_field_type == "location")
			{
				my_field_datatype = "nvarchar";
				my_field_max_length = "(50)";
			}
			else if (my_field_type == "address")
			{
				my_field_datatype = "nvarchar";
				my_field_max_length = "(500)";
			}
			else if (my_field_type == "date" || my_field_type == "datetime" || my_field_type == "time")
			{
				my_field_datatype = "datetime2";
				my_field_max_length = ""; // (7) is the max precision in MS SQL Server. 2007-03-14T00:00:00.0000000-06:00
			}
			else if (my_field_type == "boolean")
			{
				my_field_datatype = "bit";
				my_field_max_length = "";
			}
			else if (my_field_type == "base64" || my_field_type == "combobox")
			{
				my_field_datatype = "nvarchar";
				my_field_max_length = "(255)";
			}
			else if (my_field_type == "double" || my_field_type == "currency" || my_field_type == "percent")
			{
				my_field_datatype = "decimal";
				// Example: a currency field with precision 18 and scale 2 gives decimal(18,2).
				my_field_max_length = "(" + field.precision.ToString() + "," + field.scale.ToString() + ")";
			}
			else if (my_field_type == "int")
			{
				my_field_datatype = "decimal";
				// Integers use digits as the precision with no scale, so digits 9 gives
				// decimal(9,0).
				my_field_max_length = "(" + field.digits.ToString() + ",0)";
			}
			// A type that matches none of the branches gives an empty string.
			return my_field_datatype + my_field_max_length;
		}
		#endregion end events-other-methods
	}
}
