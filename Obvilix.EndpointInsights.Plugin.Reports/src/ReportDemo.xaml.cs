/*
 * Shows a report's sample image in a window with the given title, opened modeless by Show or modal
 * by ShowDialog; the image's mouse handler closes it.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Obvilix.EndpointInsights.Plugin.Reports
{
	public partial class ReportDemo : Window
	{
		public ReportDemo()
		{
			InitializeComponent();
		}

		#region public methods
		public static void Show(string title, BitmapImage demoImage)
		{
			// The nested initializer sets Source on the DemoImage element that InitializeComponent
			// already built.
			var reportDemo = new ReportDemo
			{
				Title = title,
				DemoImage =
				{
					Source = demoImage,
				}
			};
			reportDemo.Show();
		}

		public static void ShowDialog(string title, BitmapImage demoImage)
		{
			var reportDemo = new ReportDemo()
			{
				Title = title,
				DemoImage =
				{
					Source = demoImage,
				}
			};
			reportDemo.ShowDialog();
		}
		#endregion

		#region event handlers
		private void DemoImage_MouseLeftButtonDown(object sender, MouseEventArgs e)
		{
			Close();
		}
		#endregion
	}
}
