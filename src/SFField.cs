namespace Salesforce_Data_Dictionary_Creator
{
	// A field of an SFObject
	public class SFField
	{
		public bool IsSelected { get; set; }
	}
}
