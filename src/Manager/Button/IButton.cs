/*
 * Button contract with icon, text and a lock flag, loaded from and written to settings or a
 * device.
 */
using System.Drawing;

namespace Manager.Button
{
	public interface IButton
	{
		Image Icon { get; set; }

		string Text { get; set; }

		bool Locked { get; set; }

		void LoadFromSetting();

		bool LoadFromDevice();

		void UpdateToSetting();

		void UpdateToDevice();
	}
}
