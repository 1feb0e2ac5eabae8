/*
 * Dialog that collects a source language, a destination language and two RapidAPI credential
 * strings, then hands them to the main window's Translate_String. Loaded fills both combo boxes
 * and selects Korean to English. ContentRendered focuses the ID box and marks the window Ready,
 * after which combo selections update the language codes through index-matched switches. On OK the
 * input is checked and Check_Connection runs; the main window then does the work. The action is
 * added to the work record when recording is on, and always to the modification history, before
 * the dialog closes with DialogResult true.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using EasyNamer.Data;
using EasyNamer.Etc;

namespace EasyNamer.ProcessFile_2
{
	public partial class wndTranslate_String : Window
	{
		/// <summary>
		/// The starting codes ko and en match indexes 1 and 0, which Init_LanguageSelection selects
		/// later, so the fields and the combo boxes agree whether or not the early selection events
		/// are ignored.
		/// </summary>
		public wndTranslate_String(MainWindow main_window)
		{
			this._Src_Language = "ko";
			this._Dest_Language = "en";
			this.InitializeComponent();
			this._Main_Window = main_window;
		}

		/// <summary>
		/// List filling must come before selection, because setting SelectedIndex on an empty
		/// ComboBox is out of range.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			this.Init_LanguageList();
			this.Init_LanguageSelection();
		}

		private void Window_ContentRendered(object sender, EventArgs e)
		{
			this.txtClientID.Focus();
			// From here on the SelectionChanged handlers stop returning early and start writing
			// the language fields.
			this._Init_State = InitState.Ready;
		}

		/// <summary>
		/// Each failed check shows a message and returns with the dialog still open, so the user
		/// can correct the input. Nothing is passed to the main window until all checks pass.
		/// </summary>
		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			// Codes are compared rather than indexes; for example, Korean in both boxes gives "ko"
			// == "ko" and is rejected.
			if (this._Src_Language == this._Dest_Language)
			{
				MessageBox.Show("원본언어와 대상언어가 같습니다.");
				return;
			}
			if (this.txtClientID.Text == "")
			{
				MessageBox.Show("RapidAPI의 Client ID를 넣어주세요.");
				return;
			}
			if (this.txtClientSecret.Text == "")
			{
				MessageBox.Show("RapidAPI의 Client Secret 키를 넣어주세요.");
				return;
			}
			this._Client_ID = this.txtClientID.Text;
			this._Client_Secret = this.txtClientSecret.Text;
			if (!this.Check_Connection())
			{
				MessageBox.Show("Microsoft Translator API에 연결할 수 없습니다.");
				return;
			}
			this._Main_Window.__Function_FileInfo2.Translate_String(this._Main_Window, this._Src_Language, this._Dest_Language, this._Client_ID, this._Client_Secret);
			// The list order is source, destination, ID, secret.
			if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
			{
				Etc.Record.OneRecord oneRecord = new Etc.Record.OneRecord();
				oneRecord._Record_Kind = RecordKind.Translate_String;
				oneRecord._String_List.Add(this._Src_Language);
				oneRecord._String_List.Add(this._Dest_Language);
				oneRecord._String_List.Add(this._Client_ID);
				oneRecord._String_List.Add(this._Client_Secret);
				this._Main_Window.__Record_Data._Record_List.Add(oneRecord);
			}
			Etc.Modify_History.OneModifyHistory oneModifyHistory = new Etc.Modify_History.OneModifyHistory();
			oneModifyHistory._Kind = "이름변경";
			oneModifyHistory._Title = "텍스트 통번역 사용";
			oneModifyHistory._Contents = "입력한 문자열(text)를 RapidAPI를 통해 번역합니다.";
			this._Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(oneModifyHistory);
			this._Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
			// WPF throws if DialogResult is set on a window that was not opened with ShowDialog.
			DialogResult = true;
			Close();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
			Close();
		}

		private void Window_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// KeyDown is handled on the window, so Enter confirms the dialog from any focused
				// control, including the text boxes, and the release of the Enter that closes a
				// warning does not confirm again. Validation in btnOK_Click still applies.
				this.btnOK_Click(new object(), new RoutedEventArgs());
			}
			if (e.Key == Key.Escape)
			{
				// Escape closes with DialogResult false, without validation or any record.
				this.btnCancel_Click(new object(), new RoutedEventArgs());
			}
		}

		/// <summary>
		/// Each case index must match the position of the same language in Init_LanguageList; for
		/// example, index 4 is "Chinese Simplified" and gives "zh". A new language needs a matching
		/// Add and case in both lists and both switches. An index with no case, including -1,
		/// leaves the previous code in place.
		/// </summary>
		private void cbSrc_Language_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this._Init_State == InitState.NotReady)
			{
				return;
			}
			switch (this.cbSrc_Language.SelectedIndex)
			{
			case 0:
				this._Src_Language = "en";
				break;
			case 1:
				this._Src_Language = "ko";
				break;
			case 2:
				this._Src_Language = "ar";
				break;
			case 3:
				this._Src_Language = "bn";
				break;
			case 4:
				this._Src_Language = "zh";
				break;
			case 5:
				this._Src_Language = "cs";
				break;
			case 6:
				this._Src_Language = "fr";
				break;
			case 7:
				this._Src_Language = "de";
				break;
			case 8:
				this._Src_Language = "hi";
				break;
			case 9:
				this._Src_Language = "it";
				break;
			case 10:
				this._Src_Language = "ja";
				break;
			case 11:
				this._Src_Language = "ru";
				break;
			case 12:
				this._Src_Language = "es";
				break;
			}
		}

		private void cbDest_Language_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this._Init_State == InitState.NotReady)
			{
				return;
			}
			switch (this.cbDest_Language.SelectedIndex)
			{
			case 0:
				this._Dest_Language = "en";
				break;
			case 1:
				this._Dest_Language = "ko";
				break;
			case 2:
				this._Dest_Language = "ar";
				break;
			case 3:
				this._Dest_Language = "bn";
				break;
			case 4:
				this._Dest_Language = "zh";
				break;
			case 5:
				this._Dest_Language = "cs";
				break;
			case 6:
				this._Dest_Language = "fr";
				break;
			case 7:
				this._Dest_Language = "de";
				break;
			case 8:
				this._Dest_Language = "hi";
				break;
			case 9:
				this._Dest_Language = "it";
				break;
			case 10:
				this._Dest_Language = "ja";
				break;
			case 11:
				this._Dest_Language = "ru";
				break;
			case 12:
				this._Dest_Language = "es";
				break;
			}
		}

		private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			// e.Uri is not used, so the same fixed page opens whatever the hyperlink's NavigateUri
			// is.
			Process.Start("https://docs.microsoft.com/ko-kr/azure/cognitive-services/translator/language-support");
		}

		/// <summary>
		/// The two lists must stay identical and in the same order as the switch cases in both
		/// SelectionChanged handlers.
		/// </summary>
		private void Init_LanguageList()
		{
			this.cbSrc_Language.Items.Add("English");
			this.cbSrc_Language.Items.Add("Korean");
			this.cbSrc_Language.Items.Add("Arabic");
			this.cbSrc_Language.Items.Add("Bangla");
			this.cbSrc_Language.Items.Add("Chinese Simplified");
			this.cbSrc_Language.Items.Add("Czech");
			this.cbSrc_Language.Items.Add("French");
			this.cbSrc_Language.Items.Add("German");
			this.cbSrc_Language.Items.Add("Hindi");
			this.cbSrc_Language.Items.Add("Italian");
			this.cbSrc_Language.Items.Add("Japanese");
			this.cbSrc_Language.Items.Add("Russian");
			this.cbSrc_Language.Items.Add("Spanish");
			this.cbDest_Language.Items.Add("English");
			this.cbDest_Language.Items.Add("Korean");
			this.cbDest_Language.Items.Add("Arabic");
			this.cbDest_Language.Items.Add("Bangla");
			this.cbDest_Language.Items.Add("Chinese Simplified");
			this.cbDest_Language.Items.Add("Czech");
			this.cbDest_Language.Items.Add("French");
			this.cbDest_Language.Items.Add("German");
			this.cbDest_Language.Items.Add("Hindi");
			this.cbDest_Language.Items.Add("Italian");
			this.cbDest_Language.Items.Add("Japanese");
			this.cbDest_Language.Items.Add("Russian");
			this.cbDest_Language.Items.Add("Spanish");
		}

		private void Init_LanguageSelection()
		{
			this.cbSrc_Language.SelectedIndex = 1;
			this.cbDest_Language.SelectedIndex = 0;
		}

		/// <summary>
		/// The result reflects only whether the request object could be created and its headers
		/// added. Any exception becomes false after its full text is shown to the user.
		/// </summary>
		private bool Check_Connection()
		{
			bool result;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("https://microsoft-translator-text.p.rapidapi.com/translate?to%5B0%5D=zh-Hans&api-version=3.0&from=en&profanityAction=NoAction&textType=plain");
				httpWebRequest.Headers.Add("x-rapidapi-key", this._Client_ID);
				httpWebRequest.Headers.Add("x-rapidapi-host", this._Client_Secret);
				httpWebRequest.Method = "POST";
				result = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("차단된 계정\nRapidAPI 고객지원 센터에 연락해주세요.\n" + ex.ToString());
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Compared only against NotReady in the selection handlers; set to Ready in
		/// Window_ContentRendered.
		/// </summary>
		private InitState _Init_State;

		private MainWindow _Main_Window;

		private string _Src_Language;

		private string _Dest_Language;

		/// <summary>
		/// Copied from the text boxes in btnOK_Click only after both are non-empty, then passed to
		/// Translate_String.
		/// </summary>
		public string _Client_ID;

		public string _Client_Secret;
	}
}
