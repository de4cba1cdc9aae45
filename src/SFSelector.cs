namespace Salesforce_Data_Dictionary_Creator
{
	// An entry of page 3's I_Selector
	public class SFSelector
	{
	}
}
