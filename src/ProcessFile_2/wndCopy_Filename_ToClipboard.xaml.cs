/*
 * Asks which file name form to copy and passes the choice, with the MainWindow given at
 * construction, to Process_FileInfo_2. Items are added on Loaded before index 0 is selected, and
 * OK or Return copies the name and closes the window with a true result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace EasyNamer.ProcessFile_2
{
	public partial class wndCopy_Filename_ToClipboard : Window
	{
		private MainWindow main;

		public wndCopy_Filename_ToClipboard(MainWindow main_window)
		{
			InitializeComponent();

			main = main_window;
		}

		private void window_Loaded(object sender, RoutedEventArgs e)
		{
			Filename_Kind_Init();
			WindowInit();
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			// Cases follow the item order from Filename_Kind_Init: source name, source folder and
			// name, destination name, destination folder and name; any other index copies nothing
			// but still closes with true.
			switch(cbCopy_Kind.SelectedIndex)
			{
				case 0:
					new Process_FileInfo_2().Copy_SrcFilename_ToClipboard(main);
					break;

				case 1:
					new Process_FileInfo_2().Copy_SrcPathFilename_ToClipboard(main);
					break;

				case 2:
					new Process_FileInfo_2().Copy_DestFilename_ToClipboard(main);
					break;

				case 3:
					new Process_FileInfo_2().Copy_DestPathFilename_ToClipboard(main);
					break;

				default:
					break;
			}

			DialogResult = true;
			Close();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
			Close();
		}

		private void window_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Return)
			{
				// Placeholder arguments suffice because the handlers ignore them; setting
				// DialogResult there throws unless the window was opened with ShowDialog.
				btnOK_Click(new object(), new RoutedEventArgs());
			}

			if(e.Key == Key.Escape)
			{
				btnCancel_Click(new object(), new RoutedEventArgs());
			}
		}

		private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			System.Diagnostics.Process.Start("https://easynamer.example/howto/copy_filename_to_clipboard");
		}

		private void Filename_Kind_Init()
		{
			cbCopy_Kind.Items.Add("コピー元： ファイル名");
			cbCopy_Kind.Items.Add("コピー元： 格納フォルダ・ファイル名");
			cbCopy_Kind.Items.Add("コピー先： ファイル名");
			cbCopy_Kind.Items.Add("コピー先： 格納フォルダ・ファイル名");
		}

		private void WindowInit()
		{
			cbCopy_Kind.SelectedIndex = 0;
		}
	}
}
