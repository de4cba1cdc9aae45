namespace Salesforce_Data_Dictionary_Creator
{
	// A column of the export, as listed on page 3
	public class SFColumn
	{
		public SFColumn(bool IsSelected, string name)
		{
			this.IsSelected = IsSelected;
			this.name = name;
		}
		public bool IsSelected { get; set; }
		public string name { get; set; }
	}
}
