/*
 * Checks MySettings in two ways. A save to a temporary file followed by Read must give back every
 * kind of entry that Fill sets. Edits to a Clone must leave the original's lists and entries
 * untouched.
 */
using System.IO;
using Xunit;
using MySettings = Salesforce_Data_Dictionary_Creator.MainWindow.MySettings;

namespace Salesforce_Data_Dictionary_Creator.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// A static constructor runs once, before any test here uses MySettings, so the failing
		/// first load is spent here; only FileNotFoundException is caught, so any other failure
		/// still reaches the tests.
		/// </summary>
		static SettingsTests()
		{
			// Mono has no WPF, so its first load of a class nested in MainWindow fails; the later ones work
			try { LoadMySettings(); } catch (FileNotFoundException) { }
		}
		static void LoadMySettings()
		{
			new MySettings();
		}

		// Each kind of entry, set on settings
		static void Fill(UserSettings settings)
		{
			settings.S_Salt = "salt";
			settings.S_Network_Timeout = 30;
			settings.S_Export_Style = "Field Map";
			settings.S_Auto_Login = true;
			settings.S_Credentials.Add(new UserSettings.Credentials { S_Username = "admin@example.com", S_Password = "encrypted", S_URL = "https://test.salesforce.com" });
			settings.S_Picklist_Exclusions.Add(new UserSettings.PicklistExclusions(true, true, "CurrencyIsoCode"));
			settings.S_Field_Exclusions.Add(new UserSettings.FieldExclusions(false, "Name", "Contact"));
			// Object is left out here to check that its default, the empty string, survives the
			// round trip.
			settings.S_Field_Exclusions.Add(new UserSettings.FieldExclusions(true, "IsDeleted"));
			settings.S_Default_Columns.Add("label");
		}

		[Fact]
		public void SaveThenReadKeepsEveryKindOfEntry()
		{
			// GetTempFileName creates an empty file, which Save then overwrites; the file is
			// deleted before the asserts run.
			string path = Path.GetTempFileName();
			MySettings saved = new MySettings();
			Fill(saved);
			saved.Save(path);
			MySettings read = new MySettings().Read(path);
			File.Delete(path);

			Assert.Equal("salt", read.S_Salt);
			Assert.Equal(30, read.S_Network_Timeout);
			Assert.Equal("Field Map", read.S_Export_Style);
			Assert.True(read.S_Auto_Login);
			UserSettings.Credentials login = Assert.Single(read.S_Credentials);
			Assert.Equal(("admin@example.com", "encrypted", "https://test.salesforce.com"), (login.S_Username, login.S_Password, login.S_URL));
			UserSettings.PicklistExclusions picklist = Assert.Single(read.S_Picklist_Exclusions);
			Assert.Equal((true, true, "CurrencyIsoCode"), (picklist.IsSelected, picklist.Default, picklist.Value));
			Assert.Collection(read.S_Field_Exclusions,
				f => Assert.Equal((false, "Name", "Contact"), (f.IsSelected, f.Field, f.Object)),
				f => Assert.Equal((true, "IsDeleted", ""), (f.IsSelected, f.Field, f.Object)));
			Assert.Equal(new[] { "label" }, read.S_Default_Columns);
		}

		[Fact]
		public void CloneEditsDoNotReachTheOriginal()
		{
			MySettings original = new MySettings();
			Fill(original);
			MySettings clone = original.Clone();

			// Each edit reaches shared state in a different way: the credentials list itself, an
			// entry object inside a list, and a string list.
			clone.S_Credentials.Clear();
			clone.S_Picklist_Exclusions[0].IsSelected = false;
			clone.S_Field_Exclusions[0].Field = "Email";
			clone.S_Default_Columns.Add("name");

			Assert.Single(original.S_Credentials);
			Assert.True(original.S_Picklist_Exclusions[0].IsSelected);
			Assert.Equal("Name", original.S_Field_Exclusions[0].Field);
			Assert.Equal(new[] { "label" }, original.S_Default_Columns);
		}
	}
}
