/*
 * Holds interface choices as plain strings: "standard" for skin, sound, mode and size, "off" for
 * sleep, and an empty stage.
 */
using System.Windows.Forms;
using PureComponents.NicePanel;

namespace displayer
{
	/// <summary>
	/// Summary description for displayer.
	/// </summary>
	public class displayer
	{
		public string skin_pick = "standard";
		public string sound_pick = "standard";
		public string mode_pick = "standard";
		public string size_pick = "standard";
		public string sleep_pick = "off";
		public string stage = "";
		public displayer()
		{
		
		}
	}
}
