/*
 * Property pane for the wait-pixel activity, which keeps a list of pixel entries (relative X, Y
 * and a color) on a PixelBinder held in DataContext. While the editor is alive, global mouse and
 * keyboard hooks and a half-second timer keep showing the pointer's relative position and the
 * screen color under it. Pressing Insert captures the current pixel into the list. Hooks and timer
 * are attached in EditorInitialized and removed in EditorDestroying, so those two must stay
 * paired. The _IsDialogOpen flag mutes live updates and capture while the modal add/edit pixel
 * dialog is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AutoMate.Plugins.Core.Activities.Wait;
using AutoMate.Plugins.Core.Binders;
using AutoMate.Plugins.Core.Binders.Wait;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.Core;

using AutoMate.Utilities.WinApi.GlobalHook;
using System.Windows.Controls.Primitives;
using AutoMate.Plugins.Core.Activities;
using System.Drawing;

namespace AutoMate.Plugins.Core.UI.Activities.Wait
{
	/// <summary>
	///     Interaction logic for WaitPixelEditor.xaml
	/// </summary>
	[ActivityPresentation(Presents=typeof(WaitPixelActivity), AutowireBinder = true)]
	public partial class WaitPixelEditor : ActivityPropertyPane
	{
		#region Private Members

		/// <summary>
		/// Polls the screen color every 0.5 s; it is started and stopped together with the hook
		/// subscriptions.
		/// </summary>
		private DispatcherTimer _PixelTimer;
		/// <summary>
		/// Set around the modal pixel dialog so hook and timer callbacks neither change the labels
		/// nor add pixels while it is open.
		/// </summary>
		private bool _IsDialogOpen;

		#endregion

		#region Constructor(s)

		public WaitPixelEditor()
		{
			InitializeComponent();

			EditorInitialized += WaitPixelEditor_EditorInitialized;
			EditorDestroying += WaitPixelEditor_EditorDestroying;
			ActivityChanged += WaitPixelEditor_ActivityChanged;
			ActivityValidating += WaitPixelEditor_ActivityValidating;

			_PixelTimer = new DispatcherTimer();
			_PixelTimer.Tick += _PixelTimer_Tick;
			_PixelTimer.Interval = TimeSpan.FromSeconds(0.5);
		}

		private void _PixelTimer_Tick(object sender, EventArgs e)
		{
			if (_IsDialogOpen)
				return;

			UpdateColor();
		}

		private bool UpdatePosition(out int x, out int y)
		{
			// Output is -1,-1 when relative coordinates cannot be found, and the method then
			// returns false; else the label shows them and the output is the absolute position.
			x = y = -1;

			// The relative values are copied into locals for the queued lambda, since out
			// parameters cannot be captured and x and y are then overwritten with the absolute
			// position.
			if (PixelActivity.GetRelativeCoordinates(Binder, out x, out y))
			{
				int relX = x;
				int relY = y;

				// The label is set through the dispatcher at Background priority, so it changes
				// after this method has already returned.
				Dispatcher.BeginInvoke((Action)(() =>
				{
					tbCoords.Content = string.Format("({0},{1})", relX, relY);
				}), DispatcherPriority.Background);

				return PixelActivity.GetCurrentCoordinates(out x, out y);
			}

			return false;
		}

		/// <summary>
		/// Reads the color under the current pointer position and shows it as six hex digits (e.g.
		/// 16711680 becomes #FF0000). On failure it returns false, color stays 0 and the labels are
		/// left as they were.
		/// </summary>
		private bool UpdateColor(out uint color)
		{
			color = 0;

			int x, y;
			if (PixelActivity.GetCurrentCoordinates(out x, out y) &&
				PixelActivity.GetColorAt(x, y, out color))
			{
				tbColor.Content = string.Format("#{0:X6}", color);
				rctPalette.Fill = Converters.StringToBrushConverter.ColorToBrush(color);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Label-only variant used by the mouse hook; the shown coordinates stay unchanged when
		/// relative coordinates cannot be found.
		/// </summary>
		private void UpdatePosition()
		{
			int x;
			int y;
			if (PixelActivity.GetRelativeCoordinates(Binder, out x, out y))
			{
				Dispatcher.BeginInvoke((Action)(() =>
				{
					tbCoords.Content = string.Format("({0},{1})", x, y);
				}), DispatcherPriority.Background);
			}
		}

		/// <summary>
		/// Label-only variant used by the timer; a failed lookup keeps the previously shown color.
		/// </summary>
		private void UpdateColor()
		{
			int x, y;
			uint color;
			if (PixelActivity.GetCurrentCoordinates(out x, out y) &&
				PixelActivity.GetColorAt(x, y, out color))
			{
				tbColor.Content = string.Format("#{0:X6}", color);
				rctPalette.Fill = Converters.StringToBrushConverter.ColorToBrush(color);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Read-only view of DataContext, null until a PixelBinder is bound; the hook handlers
		/// check for that before doing anything.
		/// </summary>
		private PixelBinder Binder
		{
			get { return DataContext as PixelBinder; }
		}

		private void WaitPixelEditor_EditorInitialized(object sender, EditorInitializedEventArgs args)
		{
			AutoMate.Utilities.WinApi.GlobalHook.HookManager.MouseMove += HookManager_MouseMove;
			AutoMate.Utilities.WinApi.GlobalHook.HookManager.KeyUp += HookManager_KeyUp;
			_PixelTimer.Start();
		}

		/// <summary>
		/// Must mirror the subscriptions in EditorInitialized, because HookManager's events are
		/// static and would otherwise keep referencing this editor.
		/// </summary>
		private void WaitPixelEditor_EditorDestroying(object sender, EditorDestroyingEventArgs args)
		{
			AutoMate.Utilities.WinApi.GlobalHook.HookManager.MouseMove -= HookManager_MouseMove;
			AutoMate.Utilities.WinApi.GlobalHook.HookManager.KeyUp -= HookManager_KeyUp;
			_PixelTimer.Stop();
		}

		private void HookManager_MouseMove(object sender, AutoMate.Utilities.WinApi.GlobalHook.MouseEventArgs e)
		{
			try
			{
				if (Binder != null)
				{
					if (_IsDialogOpen)
						return;

					UpdatePosition();
				}
			}
			catch (Exception err)
			{
				// Exceptions are shown to the user instead of propagating out of the global hook
				// callback.
				MessageBox.Show(err.Message);
			}
		}

		private void HookManager_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (Binder != null)
				{
					if (_IsDialogOpen)
						return;

					// Insert refreshes both labels and then appends the pixel under the pointer.
					if (e.KeyData == Keys.Insert)
					{

						UpdatePosition();
						UpdateColor();
						AddCurrentPixel();
					}
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void WaitPixelEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			args.IsValid = false;

			PixelBinder binder = (PixelBinder)DataContext;

			// At least one pixel is required. When the comparison is not NumberOfPixels, every
			// entry also needs a color, and the first blank one ends validation.
			if (!ValidatePlain(lvPixels, binder.Pixels.Count > 0, R.SpecifyAPixel))
				return;

			if( Binder.Comparison != PixelComparison.NumberOfPixels )
			{
				foreach (PixelBinder.PixelBinding pb in binder.Pixels)
					if (!ValidatePlain(lvPixels, !string.IsNullOrWhiteSpace(pb.Color), R.SpecifyAllColors))
						return;
			}

			args.IsValid = true;
		}

		private void WaitPixelEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			expGeneral.IsExpanded = true;
			// Clears the flag so live updates and Insert capture work for the newly loaded
			// activity.
			_IsDialogOpen = false;
		}

		private void DeletePixel()
		{
			PixelBinder.PixelBinding pb = lvPixels.SelectedItem as PixelBinder.PixelBinding;
			if (pb == null)
				return;

			Binder.Pixels.Remove(pb);
		}

		private void EditPixel()
		{
			PixelBinder.PixelBinding pb = lvPixels.SelectedItem as PixelBinder.PixelBinding;
			if (pb == null)
				return;

			Dialogs.PixelEditor pe = new Dialogs.PixelEditor
			{
				Owner = Window.GetWindow(this),
				Editor = this,
				PixelBinding = pb,
				Binder = Binder
			};

			// The dialog edits pb in place. After OK, the entry is removed and reinserted at the
			// same index so the collection raises change notifications and the list row shows the
			// new values.
			_IsDialogOpen = true;

			if (pe.ShowDialog() == true)
			{
				int index = Binder.Pixels.IndexOf(pb);
				if (index >= 0)
				{
					Binder.Pixels.RemoveAt(index);
					Binder.Pixels.Insert(index, pb);
				}
			}

			// Reset whether the dialog was accepted or cancelled.
			_IsDialogOpen = false;
		}

		private void AddCurrentPixel()
		{
			int absXC, absYC;
			uint color;
			// Position and color are read again here. Both reads must succeed, and the absolute
			// position must map into the binder's relative frame, before an entry is added. Values
			// are stored as decimal strings, e.g. color 0xFF0000 becomes "16711680".
			if (UpdatePosition(out absXC, out absYC) && UpdateColor(out color))
			{
				int relXC = 0, relYC = 0;
				if (PixelActivity.MapAbsoluteToRelative(Binder, absXC, absYC, ref relXC, ref relYC))
				{
					PixelBinder.PixelBinding pb = new PixelBinder.PixelBinding()
					{
						X = relXC.ToString(),
						Y = relYC.ToString(),
						Color = color.ToString()
					};

					Binder.Pixels.Add(pb);
				}
			}
		}

		private void AddPixel()
		{
			// A blank entry is filled in by the dialog and added only when the dialog returns
			// true; cancelling discards it.
			PixelBinder.PixelBinding pb = new PixelBinder.PixelBinding();

			Dialogs.PixelEditor pe = new Dialogs.PixelEditor
			{
				Owner = Window.GetWindow(this),
				Editor = this,
				PixelBinding = pb,
				Binder = Binder
			};

			_IsDialogOpen = true;

			if (pe.ShowDialog() == true)
				Binder.Pixels.Add(pb);

			_IsDialogOpen = false;
		}

		private void Add_Click(object sender, RoutedEventArgs e)
		{
			AddPixel();
		}

		private void Edit_Click(object sender, RoutedEventArgs e)
		{
			EditPixel();
		}

		private void Delete_Click(object sender, RoutedEventArgs e)
		{
			DeletePixel();
		}

		protected void ListView_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			EditPixel();
		}

		private void lvPixels_LostFocus(object sender, RoutedEventArgs e)
		{
			// Leaving the list clears any validation mark that ActivityValidating placed on it.
			ClearPlainValidation(lvPixels);
		}

		#endregion
	}
}
