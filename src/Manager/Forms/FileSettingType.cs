/*
 * Names two file-setting directions, export and import, with explicit values starting at one.
 */
namespace Manager.Forms
{
	public enum FileSettingType
	{
		Export = 1,
		Import = 2,
	}
}
