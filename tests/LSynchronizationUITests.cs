/*
 * xUnit tests that drive LSynchronizationUI through its real windows. Each call that opens a modal
 * box or dialog runs while a Windows Forms timer polls the open forms. Once the expected form
 * shows, the test reads its private controls by reflection and clicks a button to close it. The
 * validation tests write temporary .pen files, edit, rename or revert them in the window, and then
 * check the files and the returned paths. Parallel runs are off, because the tests share
 * Application.OpenForms and the user's registry values.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calbelia.Pen.Utils;
using Calbelia.Pen.SynchronizationUI;
using LplsLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LSynchronizationUITests{
	LSynchronizationUI ui = new LSynchronizationUI();

	// Runs call, and acts on the last visible form of type T once it shows (a modal box or dialog) and is ready.
	static void WhenShown<T>(Action<T> act, Action call, Func<T, bool> ready = null) where T:Form{
		// This timer ticks on the UI thread through the message loop that the modal call runs, so
		// it reaches the form while call() is still blocked.
		Timer timer = new Timer();
		timer.Interval = 100;
		timer.Tick += delegate{
			// The last match is the top form when boxes nest over the validation window; ready
			// waits, for example, until the wanted button exists.
			T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (ready == null || ready(f)));
			if (form == null)
				return;
			// The timer is stopped before act runs, so later ticks cannot act on the same form
			// again while act opens its own modal windows.
			timer.Stop();
			act(form);
		};
		timer.Start();
		try{ call(); }finally{ timer.Dispose(); }
	}

	static T Field<T>(object owner, string name){
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	static void Raise(object control, string method, EventArgs e){
		// Calls a protected On... method such as OnClick or OnAfterLabelEdit, which raises the
		// event as user input would.
		control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[]{e});
	}

	static void Click(Form form, string text){
		form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
	}

	static bool Has(Form form, string button){
		return form.Controls.OfType<Button>().Any(b => b.Text == button);
	}

	// Answers a message box with the button and returns its caption and its text.
	static string Answer(string button, Action call){
		string shown = null;
		// The result joins the caption and the box's private msgbox_text with |, as in "Pen
		// download|Do you want...".
		WhenShown<Form>(box => { shown = box.Text + "|" + Field<string>(box, "msgbox_text"); Click(box, button); }, call, box => Has(box, button));
		return shown;
	}

	// Closes the error window that call opens and returns its message and detail.
	static string ErrorShown(Action call){
		string shown = null;
		// Both labels are read before OK is clicked, because OK closes the window.
		WhenShown<LErrorDlg>(dlg => { shown = Field<Label>(dlg, "Message").Text + "|" + Field<Label>(dlg, "Detail").Text; Click(dlg, "OK"); }, call);
		return shown;
	}

	[Fact]
	public void QuestionsShowTheirTextsAndReturnTheAnswer(){
		bool answer = false;
		Assert.Equal("Pen download|Do you want to download the documents from the pen?", Answer("Yes", () => answer = ui.AskIfStartSync()));
		Assert.True(answer);
		Assert.Equal("New pen detected|A new pen is connected. Do you want to download its documents?", Answer("No", () => answer = ui.AskIfSynchronizeNewPen()));
		Assert.False(answer);
		Assert.StartsWith("Paper definition missing|", Answer("Yes", () => answer = ui.DownloadMissingPADAndTemplate()));
		Assert.True(answer);
	}

	[Fact]
	public void ErrorReportsShowTheirTitleAndDetail(){
		// SERVER_ERROR names the HTTP status. An unknown code such as 99 gives "Internal error:
		// 99" and drops the status.
		Assert.Equal("The download failed.|The server answered with HTTP status 500.", ErrorShown(() => ui.errorDownloadFailed(ErrorCodes.SERVER_ERROR, 500)));
		Assert.Equal("The download failed.|Internal error: 99", ErrorShown(() => ui.errorDownloadFailed((ErrorCodes)99, 404)));
		// In the int overload, code 1 names the pen documents folder, and any other code such as
		// 99 leaves the detail empty.
		Assert.Equal("The pen download failed.|The pen documents folder " + LRegManager.GetMyPenDocPath() + " cannot be reached.",
			ErrorShown(() => ui.errorDownloadFailed((int)LSynchroErrors.PEN_DOCUMENT_DIR_NOT_ACCESSIBLE)));
		Assert.Equal("The pen download failed.|", ErrorShown(() => ui.errorDownloadFailed(99)));
		Assert.Equal("The pen download failed.|The disk is full.", ErrorShown(() => ui.LocalCopyError(ErrorCodes.DISK_FULL)));
		Assert.Equal("An error occurred.|No pen is connected.", ErrorShown(() => ui.DockingError(ErrorCodes.NO_PEN)));
		Assert.Equal("The application could not be notified.|Application: Notes.App\nAn unexpected error occurred.",
			ErrorShown(() => ui.NotificationError(ErrorCodes.ERR_UNEXPECTED, "Notes.App", "Notes")));
	}

	[Fact]
	public void TrainingMessagesShowTheirBoxes(){
		Assert.Equal("Handwriting training|The handwriting training is not finished.", Answer("OK", ui.TrainingNotFinalized));
		Assert.Equal("Handwriting training|The handwriting training failed.", Answer("OK", ui.TrainingFailed));
		Assert.Equal("Handwriting training|The handwriting training succeeded.", Answer("OK", ui.TrainingSucceed));
	}

	[Fact]
	public void NotificationsShowTheirMessageUntilOK(){
		Action[] calls = {ui.UnknownPaper, () => ui.LimitedApplication("Notes", "Viewer"), () => ui.MissingApplication("Notes")};
		string[] says = {"not known", "fewer features", "No application"};
		for (int i = 0; i < calls.Length; i++){
			string message = null;
			WhenShown<LMessageAndShowOptionDlg>(dlg => { message = Field<Label>(dlg, "Message").Text; Click(dlg, "OK"); }, calls[i]);
			Assert.Contains(says[i], message);
		}
	}

	// Writes .pen files to a new folder: a name and a Title each, or "!" for a file that is no such XML.
	static ArrayList PenFiles(params string[] files){
		// A fresh GUID-named folder holds nothing else, which the file listing at the end of the
		// rename test relies on.
		string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		ArrayList paths = new ArrayList();
		for (int i = 0; i < files.Length; i += 2){
			paths.Add(Path.Combine(folder, files[i] + ".pen"));
			// Arguments come in name/Title pairs, and "!" writes text that LDocument reads as not
			// well formed.
			File.WriteAllText((string)paths[paths.Count - 1], files[i + 1] == "!" ? "not xml" : "<PenDocument Title=\"" + files[i + 1] + "\" Author=\"Ann\" />");
		}
		return paths;
	}

	// Shows the validation window for the files, acts on it, continues, and returns the paths it gives.
	string[] Validate(ArrayList files, Action<LValidationWindowDlg> act){
		string[] result = null;
		// Continue has DialogResult OK, so clicking it ends ShowValidationWindow, and result is
		// set once the window has closed.
		WhenShown<LValidationWindowDlg>(dlg => { act(dlg); Click(dlg, "Continue"); }, () => result = ui.ShowValidationWindow(files));
		return result;
	}

	static TextBox TitleBox(LValidationWindowDlg dlg){
		return Field<TextBox>(Field<Control>(dlg, "PropertiesControl"), "textBoxTitle");
	}

	static void Select(LValidationWindowDlg dlg, int index){
		Field<ListView>(dlg, "FilesListView").Items[index].Selected = true;
	}

	[Fact]
	public void ValidationWindowListsAndSavesEditedProperties(){
		// The bad file is still listed, but its properties show empty and read-only.
		ArrayList files = PenFiles("notes", "Meeting", "list", "Shopping", "bad", "!");
		string second = File.ReadAllText((string)files[1]);
		string[] result = Validate(files, dlg => {
			ListView list = Field<ListView>(dlg, "FilesListView");
			Assert.Equal(new[]{"notes", "list", "bad"}, list.Items.Cast<ListViewItem>().Select(item => item.Text));
			Assert.Equal(0, list.SelectedIndices[0]);
			Assert.Equal("Meeting", TitleBox(dlg).Text);
			TitleBox(dlg).Text = "Board meeting";
			// Leaving the first item saves its edited title to notes.pen, while list.pen, opened
			// but unchanged, keeps its exact bytes.
			Select(dlg, 1);
			Assert.Equal("Shopping", TitleBox(dlg).Text);
			Select(dlg, 2);
			Assert.Equal("", TitleBox(dlg).Text);
			Assert.True(TitleBox(dlg).ReadOnly);
		});
		Assert.Contains("Title=\"Board meeting\"", File.ReadAllText((string)files[0]));
		Assert.Equal(second, File.ReadAllText((string)files[1]));
		Assert.Equal(files.ToArray(), result);
	}

	[Fact]
	public void ValidationWindowRenamesByLabelEdit(){
		// memo.pen is on disk but left out of the list, so it acts as a taken name.
		ArrayList files = PenFiles("notes", "Meeting", "list", "Shopping", "memo", "Old", "gone", "Lost");
		string folder = Path.GetDirectoryName((string)files[0]);
		files.RemoveAt(2);
		string[] result = Validate(files, dlg => {
			ListView list = Field<ListView>(dlg, "FilesListView");
			// A null label is a cancelled edit, so the file keeps its name.
			Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(0, null));
			Assert.True(File.Exists((string)files[0]));
			Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(0, "renamed"));
			Select(dlg, 1);
			// Yes replaces memo.pen with the list document, which is why memo.pen later holds
			// Shopping.
			Assert.StartsWith("Rename document|The file memo.pen already exists.", Answer("Yes", () => Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(1, "memo"))));
			// When the move fails (here the file is gone from disk), the name and the path stay as they were.
			File.Delete((string)files[2]);
			Select(dlg, 2);
			File.WriteAllText(Path.Combine(folder, "spare.pen"), "");
			// Yes to overwrite spare.pen is followed by a failed move, since the source is gone,
			// and an OK box reports it.
			Answer("OK", () => Answer("Yes", () => Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(2, "spare"))));
			// No opens a window with a Save button and a combo box holding the name. The test
			// saves as other instead, and the failure that follows is closed with OK.
			Answer("OK", () => WhenShown<Form>(save => { save.Controls.OfType<ComboBox>().First(box => box.Text == "renamed").Text = "other"; Click(save, "Save"); },
				() => Answer("No", () => Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(2, "renamed"))), save => Has(save, "Save")));
			Assert.Equal("gone", list.Items[2].Text);
		});
		// Renamed items return their new paths, while the failed one keeps its old path.
		Assert.Equal(new[]{folder + "\\renamed.pen", folder + "\\memo.pen", (string)files[2]}, result);
		// Only memo.pen and renamed.pen remain: spare.pen is gone too, and no other.pen was made.
		Assert.Equal(new[]{"memo.pen", "renamed.pen"}, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
		Assert.Contains("Shopping", File.ReadAllText(result[1]));
	}

	[Fact]
	public void ValidationWindowRevertsToTheDownloadedDocument(){
		ArrayList files = PenFiles("notes", "Meeting", "list", "Shopping");
		string downloaded = File.ReadAllText((string)files[0]);
		Validate(files, dlg => {
			TitleBox(dlg).Text = "Changed";
			Select(dlg, 1);
			// Coming back shows "Changed", because leaving the item saved it to the file.
			Select(dlg, 0);
			Assert.Equal("Changed", TitleBox(dlg).Text);
			// Revert writes the downloaded content back and reloads the boxes.
			Click(dlg, "Revert");
			Assert.Equal("Meeting", TitleBox(dlg).Text);
			// With no document selected, Revert has nothing to act on.
			Field<ListView>(dlg, "FilesListView").SelectedItems.Clear();
			Click(dlg, "Revert");
		});
		Assert.Equal(downloaded, File.ReadAllText((string)files[0]));
	}

	[Fact]
	public void ValidationWindowHidesPropertiesAndStoresThePreferences(){
		ArrayList files = PenFiles("notes", "Meeting");
		int stored = -1;
		// Both preferences start at 0, so the window opens with its properties shown and the
		// folder box unchecked.
		LRegManager.SetValue(LRegManager.RegEnum.VALIDATION_SHOW, 0);
		LRegManager.SetValue(LRegManager.RegEnum.OPEN_MY_PENDOC, 0);
		Validate(files, dlg => {
			Label more = Field<Label>(dlg, "MoreInfo");
			Assert.Equal("Hide properties", more.Text);
			Raise(more, "OnClick", EventArgs.Empty);
			Assert.Equal("Show properties", more.Text);
			// Hiding narrows the window to 15 pixels past the properties control's left edge.
			Assert.Equal(Field<Control>(dlg, "PropertiesControl").Left + 15, dlg.Width);
			Field<CheckBox>(dlg, "checkBoxOpenMyPenDoc").Checked = true;
		});
		LRegManager.GetValue(LRegManager.RegEnum.VALIDATION_SHOW, ref stored, true);
		// On closing, hidden properties store VALIDATION_SHOW as 1, and the checked box stores
		// OPEN_MY_PENDOC as 1. The second window reads these values back.
		Assert.Equal(1, stored);
		LRegManager.GetValue(LRegManager.RegEnum.OPEN_MY_PENDOC, ref stored, true);
		Assert.Equal(1, stored);
		Validate(files, dlg => {
			Label more = Field<Label>(dlg, "MoreInfo");
			Assert.Equal("Show properties", more.Text);
			Assert.True(Field<CheckBox>(dlg, "checkBoxOpenMyPenDoc").Checked);
			Raise(more, "OnClick", EventArgs.Empty);
			Assert.Equal("Hide properties", more.Text);
		});
		LRegManager.GetValue(LRegManager.RegEnum.VALIDATION_SHOW, ref stored, true);
		// Showing the properties again stores 0 on close.
		Assert.Equal(0, stored);
	}
}
