namespace WpfResources.Controls
{
	using System.ComponentModel;
	using System.Threading;
	using System.Windows;
	using System.Windows.Input;

	/// <summary>
	///   A window that the user drags by its body and cannot close; only <see cref="Close"/> closes it.
	/// </summary>
	public class DraggableNotClosableWindow : Window
	{
		private readonly SynchronizationContext _context;
		private bool _closable;

		public DraggableNotClosableWindow(SynchronizationContext context)
		{
			this._context = context;
		}

		/// <summary>
		///   Closes the window on its own thread, through the context it was given.
		/// </summary>
		public new void Close()
		{
			// Send runs the close on the context's thread and blocks the caller until it finishes.
			this._context.Send(
				_ =>
				{
					this._closable = true;
					base.Close();
				},
				null);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Any close not started through Close, such as Alt+F4, is cancelled here.
			e.Cancel = !this._closable;
			base.OnClosing(e);
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			this.DragMove();
		}
	}
}
