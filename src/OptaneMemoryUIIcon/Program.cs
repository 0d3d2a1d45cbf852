namespace OptaneTrayIcon
{
	using System;
	using System.Windows;

	using OptaneTrayIcon.Popup;

	/// <summary>
	///   Shows the popup; exits with 0 for its first button, 1 for its second.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main()
		{
			// Explicit shutdown stops the popup's closing from ending the run before the answer
			// sets the exit code.
			var application = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
			application.Startup += async (sender, e) =>
			{
				bool answer = await new PopupWithEventsView().ShowDialogAsync();
				application.Shutdown(answer ? 0 : 1);
			};
			return application.Run();
		}
	}
}
