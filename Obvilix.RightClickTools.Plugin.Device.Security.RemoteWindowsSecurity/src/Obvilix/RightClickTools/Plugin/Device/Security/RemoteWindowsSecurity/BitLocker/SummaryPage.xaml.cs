/*
 * Pairs a computer name with a drive letter as a plain data holder, next to the summary page,
 * which only loads its markup.
 */
using System;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    public class ComputerVolumeCombo
    {
        public String ComputerName { get; set; }

        public String DriveLetter { get; set; }
    }
}

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
	public partial class SummaryPage : System.Windows.Controls.Page
	{
		public SummaryPage()
		{
			InitializeComponent();
		}
	}
}
