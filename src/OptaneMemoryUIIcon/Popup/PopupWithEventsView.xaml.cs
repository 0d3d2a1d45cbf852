/*
 * Shows a popup and lets a caller await a yes-or-no answer: each button handler stores the answer
 * and signals the shared event, which ShowDialogAsync awaits before closing the window and
 * returning it.
 */
namespace OptaneTrayIcon.Popup
{
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows;
	using System.Windows.Threading;

	using WpfResources.Controls;

	/// <summary>
	///   PopupWithEventsView.xaml 的交互逻辑
	/// </summary>
	public partial class PopupWithEventsView : DraggableNotClosableWindow
	{
		private readonly AutoResetEvent _autoReset = new AutoResetEvent(false);
		private bool _result;

		public PopupWithEventsView()
			: base(new DispatcherSynchronizationContext(Application.Current.Dispatcher))
		{
			InitializeComponent();
		}

		private void ButtonYesClick(object sender, RoutedEventArgs e)
		{
			this._result = true;
			this._autoReset.Set();
		}

		private void ButtonNoClick(object sender, RoutedEventArgs e)
		{
			this._result = false;
			this._autoReset.Set();
		}

		public async Task<bool> ShowDialogAsync()
		{
			this.Show();
			// Waits on a pool thread so the dispatcher stays free to handle the clicks that signal
			// it.
			await Task.Run(
				() =>
				{
					this._autoReset.WaitOne();
					this._autoReset.Dispose();
				});
			this.Close();
			return this._result;
		}
	}
}
