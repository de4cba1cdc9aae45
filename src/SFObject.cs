using System.Collections.Generic;

namespace Salesforce_Data_Dictionary_Creator
{
	// A Salesforce object as listed on page 2, with the fields chosen for it
	public class SFObject
	{
		public bool IsSelected { get; set; }
		public string name { get; set; }
		public string category { get; set; }     // f_object_category
		public List<SFField> fields { get; set; } = new List<SFField>();
	}
}
