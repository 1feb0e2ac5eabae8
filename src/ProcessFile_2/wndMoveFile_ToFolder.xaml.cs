/*
 * Moves each file in a chosen source folder whose name, without extension, contains a search
 * string into a target folder, creating that folder when missing. The target is either a subfolder
 * of the source named after the search string or a folder the user picks, as set by the combo box
 * whose index is cached in int_kind_of_folder_creation. btCheck_Click validates the input, runs
 * Process_Main, then can open both folders in the shell.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Threading;

namespace EasyNamer.ProcessFile_2
{
	public partial class wndMoveFile_ToFolder : Window
	{
		private string SrcFolderPath;
		private string NewFolderPath;
		private string FilenameRule;
		/// <summary>
		/// Mirrors cbFolderCreation_Method.SelectedIndex: 0 builds the target under the source
		/// folder, 1 uses the picked destination folder.
		/// </summary>
		private int int_kind_of_folder_creation;
		private System.Windows.Forms.FolderBrowserDialog fbd;

		public wndMoveFile_ToFolder()
		{
			SrcFolderPath = "";
			NewFolderPath = "";
			fbd = new System.Windows.Forms.FolderBrowserDialog();

			InitializeComponent();
		}

		private void window_Loaded(object sender, RoutedEventArgs e)
		{
			Create_Folder_init();
			WindowInit();
		}

		private void btCheck_Click(object sender, RoutedEventArgs e)
		{
			// ファイルパタ検索の為の最低限のチェック
			if(txtSrcFolder_Path.Text == "")
			{
				MessageBox.Show("移動対象フォルダパスが未入力です。入力して下さい。");
				btSelect_SrcFolder_Path.Focus();
				return;
			}

			if(txtStandardString.Text == "")
			{
				MessageBox.Show("検索用文字列が未入力です。入力して下さい。");
				txtStandardString.Focus();
				return;
			}

			// Only mode 1 needs a typed destination, because mode 0 derives it from the source
			// path.
			if(int_kind_of_folder_creation == 1)
			{
				if(txtDestFolder_Path.Text == "")
				{
					MessageBox.Show("指定フォルダパスが未入力です。入力して下さい。");
					txtDestFolder_Path.Focus();
					return;
				}
			}

			bool is_completed = Process_Main();

			// The folders open whenever they exist, even after a failed run; NewFolderPath holds
			// whatever Process_Main last computed.
			if(chkOpen_SrcFolder.IsChecked == true)
			{
				if(System.IO.Directory.Exists(SrcFolderPath))
				{
					System.Diagnostics.Process.Start(SrcFolderPath + @"\");
				}
			}

			if(chkOpen_MovingFolder.IsChecked == true)
			{
				if(System.IO.Directory.Exists(NewFolderPath))
				{
					System.Diagnostics.Process.Start(NewFolderPath + @"\");
				}
			}

			if(is_completed)
			{
				MessageBox.Show("正常に終了しました。");
			}
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
			Close();
		}

		private void btSelect_SrcFolder_Path_Click(object sender, RoutedEventArgs e)
		{
			// Clearing SelectedPath stops the dialog from starting at the folder picked by the
			// other browse button, since both share fbd.
			fbd.SelectedPath = "";

			if(fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// 移動元のフォルダパスを格納しておく
				SrcFolderPath = fbd.SelectedPath;
				txtSrcFolder_Path.Text = fbd.SelectedPath;
			}
		}

		private void btSelect_DestFolder_Path_Click(object sender, RoutedEventArgs e)
		{
			fbd.SelectedPath = "";

			if(fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// 移動先のフォルダパスを格納しておく
				NewFolderPath = fbd.SelectedPath;
				txtDestFolder_Path.Text = fbd.SelectedPath;
			}
		}

		private void cbFolderCreation_Method_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// btCheck_Click and Process_Main read this cached value instead of querying the combo
			// box again.
			int_kind_of_folder_creation = cbFolderCreation_Method.SelectedIndex;

			if(int_kind_of_folder_creation == 0)
			{
				tbDestFolder_Message.Visibility = Visibility.Collapsed;
				txtDestFolder_Path.Visibility = Visibility.Collapsed;
				btSelect_DestFolder_Path.Visibility = Visibility.Collapsed;
			}
			else if(int_kind_of_folder_creation == 1)
			{
				tbDestFolder_Message.Visibility = Visibility.Visible;
				txtDestFolder_Path.Visibility = Visibility.Visible;
				btSelect_DestFolder_Path.Visibility = Visibility.Visible;
			}
		}

		private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			System.Diagnostics.Process.Start("https://easynamer.example/howto/movefile_tofolder");
		}

		private void Create_Folder_init()
		{
			cbFolderCreation_Method.Items.Add("フォルダ作成方法 ： 記載ファイル格納場所のサブフォルダ");
			cbFolderCreation_Method.Items.Add("フォルダ作成方法 ： 入力のファルダ ＞ ファイル格納フォルダ");
		}

		private void WindowInit()
		{
			cbFolderCreation_Method.SelectedIndex = 0;

			txtSrcFolder_Path.Text = SrcFolderPath;
			txtDestFolder_Path.Text = NewFolderPath;
		}

		/// <summary>
		/// Returns true only when the whole loop finishes; the first exception from listing or
		/// moving stops the remaining files, shows a message and returns false, leaving files
		/// already moved in place.
		/// </summary>
		private bool Process_Main()
		{
			FilenameRule = txtStandardString.Text;

			try
			{
				if(int_kind_of_folder_creation == 0)
				{
					// Example: source C:\Data with search string abc gives C:\Data\abc.
					NewFolderPath = SrcFolderPath + @"\" + FilenameRule;
				}
				else if(int_kind_of_folder_creation == 1)
				{
					NewFolderPath = txtDestFolder_Path.Text;
				}

				// The source comes from SrcFolderPath, which only the browse button sets, not
				// from the text typed into txtSrcFolder_Path.
				System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(SrcFolderPath);
				System.IO.FileInfo[] fis = d.GetFiles();

				// ProgressBar
				progressBar1.Minimum = 0;
				// The maximum counts every file in the folder while value counts only moved ones,
				// so the bar jumps to full at the end.
				progressBar1.Maximum = fis.Length;
				progressBar1.Value = 0;
				double value = 0;
				SetValueDelegate setProgress = new SetValueDelegate(progressBar1.SetValue);

				// Contains is ordinal and case-sensitive: with abc, report_abc.txt moves but
				// ABC.txt stays.
				for(int j = 0; j < fis.Length; j++)
				{
					// Filename is included in Source File path
					if(System.IO.Path.GetFileNameWithoutExtension(fis[j].FullName).Contains(FilenameRule))
					{
						// 移動先のフォルダが存在しない場合はフォルダを作成する
						if(!System.IO.Directory.Exists(NewFolderPath))
						{
							try
							{
								System.IO.Directory.CreateDirectory(NewFolderPath);
							}
							catch(Exception ex)
							{
								MessageBox.Show("フォルダが作成できませんでした。権限等を確認して下さい。" + ex.ToString());
							}
						}

						// Move file
						System.IO.File.Move(fis[j].FullName, NewFolderPath + @"\" + fis[j].Name);

						// ProgressBar
						value++;
						// Invoking synchronously at Background priority lets pending rendering run
						// first, so the bar repaints while this loop holds the UI thread.
						this.Dispatcher.Invoke(setProgress, DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, value });
					}
				}

				// ProgressBar
				progressBar1.Value = fis.Length;
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("ファイルの移動に失敗したため、処理を中断しました。" + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Matches DependencyObject.SetValue(DependencyProperty, object), so progressBar1.SetValue
		/// can be wrapped for Dispatcher.Invoke.
		/// </summary>
		private delegate void SetValueDelegate(DependencyProperty dp, object value);
	}
}
