using System;
using System.Collections;
using Calbelia.Pen.SynchronizationUI;

// The calling program's part: asks whether to start, shows the downloaded .pen files named on the
// command line, and prints their paths as they stand when the window closes.
class Program{
	[STAThread]
	static void Main(string[] args){
		LSynchronizationUI ui = new LSynchronizationUI();
		if (ui.AskIfStartSync()){
			foreach (string path in ui.ShowValidationWindow(new ArrayList(args)))
				Console.WriteLine(path);
		}
	}
}
