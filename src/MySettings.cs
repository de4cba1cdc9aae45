/*
 * Keeps the program's settings as public fields of UserSettings and moves them to and from XML
 * with one XmlSerializer built for UserSettings. MySettings adds Read, Save and Clone on top of
 * that. Since the serializer knows only the base class, every write first copies the fields into a
 * plain UserSettings, and every read copies the result back into a new MySettings, both through
 * CopyOf. That copy is shallow and shares lists, so Clone instead writes XML text and parses it
 * again, which builds new lists and entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Salesforce_Data_Dictionary_Creator
{
	// The content of settings.xml. It stands outside MainWindow because XmlSerializer also looks at the classes
	// that a class is nested in, and MainWindow can't be loaded where WPF is missing (the tests run under Mono).
	public class UserSettings
	{
		/// <summary>
		/// CopyOf copies only public fields, so a new setting must be a public field of this class
		/// to be saved, read and cloned; a property would be left out.
		/// </summary>
		public bool S_Initialize_Settings;
		public string S_Version;
		public string S_Candor;
		public string S_Salt;
		public int S_Network_Timeout;
		public int S_query_Batch_Size;
		public int S_displaySObjects_Batch_Size;
		public string S_Licensing_Username = "";     // AES_Encrypt'ed
		public string S_Licensing_SerialNo = "";     // AES_Encrypt'ed
		public bool S_Auto_Login;
		public bool S_Auto_Save_Credentials;
		public bool S_Open_File_Instead_Of_Directory;
		public bool S_Hide_Update_Messages;
		public bool S_Include_Tab_Object_Summary;
		public bool S_Include_Tab_Picklist_Values;
		public bool S_Include_Tab_Object_Details;
		public bool S_Include_Tab_Page_Layouts;
		public bool S_Condense_Object_Details;
		public bool S_Skip_Field_Descriptions;
		public bool S_Customize_Booleans;
		public string S_Customize_Booleans_True;
		public string S_Customize_Booleans_False;
		public string S_Export_Style;
		public bool S_Include_All_Salesforce_Objects;
		public bool S_Include_Standard;
		public bool S_Include_Custom;
		public bool S_Include_Managed;
		public bool S_Include_Knowledge;
		public bool S_Include_Special;
		public bool S_Exclude_Specific_Fields;
		public string S_Exclude_Standard_Fields;
		public string S_Exclude_Custom_Fields;
		public string S_Exclude_Managed_Fields;
		/// <summary>
		/// The lists start empty, so a new object, or one read from a file that lacks that element,
		/// has an empty list and not null.
		/// </summary>
		public List<string> S_Default_Objects = new List<string>();
		public List<string> S_Default_Columns = new List<string>();
		public List<Credentials> S_Credentials = new List<Credentials>();
		public List<PicklistExclusions> S_Picklist_Exclusions = new List<PicklistExclusions>();
		public List<FieldExclusions> S_Field_Exclusions = new List<FieldExclusions>();

		// A saved Salesforce login; S_Password is AES_Encrypt'ed
		public class Credentials
		{
			public string S_Username;
			public string S_Password;
			public string S_URL;
		}

		/// <summary>
		/// Only IsSelected raises PropertyChanged; a change to Default or Value notifies no one.
		/// </summary>
		public class PicklistExclusions : INotifyPropertyChanged
		{
			private bool isSelected;
			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// XmlSerializer needs this public parameterless constructor to build each entry before
			/// it sets the properties.
			/// </summary>
			public PicklistExclusions() { }
			public PicklistExclusions(bool IsSelected, bool Default, string Value)
			{
				this.IsSelected = IsSelected;
				this.Default = Default;
				this.Value = Value;
			}
			public bool IsSelected
			{
				get { return isSelected; }
				set { isSelected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsSelected")); }
			}
			public bool Default { get; set; }
			public string Value { get; set; }
		}

		public class FieldExclusions : INotifyPropertyChanged
		{
			private bool isSelected;
			public event PropertyChangedEventHandler PropertyChanged;

			public FieldExclusions() { }
			/// <summary>
			/// Object defaults to the empty string, and that empty string comes back as the empty
			/// string after a save and read.
			/// </summary>
			public FieldExclusions(bool IsSelected, string Field, string Object = "")
			{
				this.IsSelected = IsSelected;
				this.Field = Field;
				this.Object = Object;
			}
			public bool IsSelected
			{
				get { return isSelected; }
				set { isSelected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsSelected")); }
			}
			public string Field { get; set; }
			public string Object { get; set; }
		}
	}

	public partial class MainWindow
	{
		// The program's settings, read from and saved to settings.xml
		public static MySettings Settings = new MySettings();

		public class MySettings : UserSettings
		{
			private static readonly XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));

			/// <summary>
			/// The object this is called on stays unchanged: a new MySettings is returned, so the
			/// caller must keep the result.
			/// </summary>
			public MySettings Read(string path)
			{
				using (StreamReader reader = new StreamReader(path))
				{
					return Deserialize(reader);
				}
			}
			public void Save(string path)
			{
				using (StreamWriter writer = new StreamWriter(path))
				{
					Serialize(writer);
				}
			}
			// A copy that shares no list or list entry with this one
			public MySettings Clone()
			{
				StringWriter writer = new StringWriter();
				Serialize(writer);
				return Deserialize(new StringReader(writer.ToString()));
			}

			private void Serialize(TextWriter writer)
			{
				// An XmlSerializer made for UserSettings throws on an object of the derived
				// MySettings, so a plain UserSettings copy is written instead.
				serializer.Serialize(writer, CopyOf<UserSettings>(this));
			}
			private static MySettings Deserialize(TextReader reader)
			{
				return CopyOf<MySettings>((UserSettings)serializer.Deserialize(reader));
			}
			// A new T that holds the same setting values (and the same lists) as source
			private static T CopyOf<T>(UserSettings source) where T : UserSettings, new()
			{
				T copy = new T();
				// GetFields with no arguments gives the public fields, and each value is copied as
				// is, so both objects then hold the very same list objects.
				foreach (FieldInfo setting in typeof(UserSettings).GetFields()) {
					setting.SetValue(copy, setting.GetValue(source));
				}
				return copy;
			}
		}
	}
}
