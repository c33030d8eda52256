/*
 * Shows the firmware status of DataController.SelectedNode with a progress bar and an Update
 * button. An update runs through EvtaLixFirmwareUpdate for the OBDII dongle and through
 * GaugeFirmwareUpdate otherwise. A loop started in the constructor refreshes the status text on
 * the main thread about once a second until Dispose cancels its token. Both updaters report to
 * progress_update, which moves to the main thread, advances the bar and, on any final status,
 * clears updateInProgress and re-enables Back. The updateInProgress and updateCompleteSuccess
 * flags gate the Update button, its hover highlight, leaving the page, and whether the
 * availability line is rewritten.
 */
using Urho;
using Urho.Gui;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace BrariNix
{
	internal class FirmwareUpdatePage : PageControllerPage
	{
		/// <summary>
		/// A half-transparent black background with a green fill whose width is the stored fraction
		/// of the bar's width.
		/// </summary>
		private class ProgressBar : UIElement
		{
			private BorderImage progress_background;
			private BorderImage progress_fill;
			private double my_progress;

			public ProgressBar()
			{
				progress_background = new BorderImage();
				progress_background.SetColor(Color.Black);
				progress_background.Opacity = 0.5f;
				AddChild(progress_background);

				progress_fill = new BorderImage();
				progress_fill.SetColor(Color.Green);
				AddChild(progress_fill);

				my_progress = 0;
			}

			/// <summary>
			/// Resizes the background and reapplies the stored progress so the fill scales with the
			/// bar; width 400 at progress 0.25 gives a 100-pixel fill.
			/// </summary>
			public void SetSize(int width, int height)
			{
				base.SetSize(width, height);
				progress_background.SetSize(width, height);
				SetProgress(my_progress);
			}

			/// <summary>
			/// Expects a fraction from 0 to 1, for example 0.5 on a 300-pixel bar gives 150; the
			/// value is not clamped.
			/// </summary>
			public void SetProgress(double value)
			{
				my_progress = value;
				progress_fill.SetSize((int)(Width * my_progress), Height);
			}
		}

		private PageHeader header;

		private ScrollView scrollview;
		private Text text_firmware_status;
		private ProgressBar progress_bar;
		private Button button_update;
		private BorderImage container_button_update;
		private Text text_button_update;

		private EvtaLixStyledButton button_back;
		private EvtaLixStyledButton button_clear;

		/// <summary>
		/// Once set, this flag stays true, so Update cannot start a second run from this page and
		/// the availability line stops being rewritten.
		/// </summary>
		private bool updateCompleteSuccess;
		private bool updateInProgress;

		/// <summary>
		/// Used only to stop the once-a-second refresh loop when the page is disposed.
		/// </summary>
		CancellationTokenSource cts;

		public FirmwareUpdatePage()
		{
			header = new PageHeader(0.23, "Firmware Update");
			AddChild(header);

			button_back = new EvtaLixStyledButton ();
			button_back.SetText (Lang.STR_BACK);
			AddChild (button_back);

			button_clear = new EvtaLixStyledButton ();
			button_clear.SetText ("");
			AddChild (button_clear);

			scrollview = new ScrollView();
			scrollview.ContentElement = new UIElement();
			scrollview.ScrollPanel.SetColor(Color.Transparent);
			scrollview.AutoDisableChildren = false;
			AddChild(scrollview);

			text_firmware_status = new Text();
			text_firmware_status.SetFont(Globals.Font, Globals.FontSizeMedium);
			text_firmware_status.SetColor(Color.White);
			text_firmware_status.TextAlignment = HorizontalAlignment.Center;
			text_firmware_status.HorizontalAlignment = HorizontalAlignment.Center;
			scrollview.ContentElement.AddChild(text_firmware_status);

			progress_bar = new ProgressBar();
			scrollview.ContentElement.AddChild(progress_bar);

			button_update = new Urho.Gui.Button();
			button_update.SetColor(Color.Transparent);
			scrollview.ContentElement.AddChild(button_update);

			container_button_update = new BorderImage();
			container_button_update.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
			container_button_update.ImageRect = new IntRect(0, 0, 20, 20);
			container_button_update.Border = new IntRect(9, 9, 9, 9);
			container_button_update.SetColor(Globals.DarkBlue);
			container_button_update.Opacity = 0.75f;
			button_update.AddChild(container_button_update);

			text_button_update = new Text();
			text_button_update.HorizontalAlignment = HorizontalAlignment.Center;
			text_button_update.VerticalAlignment = VerticalAlignment.Center;
			text_button_update.Value = "Update";
			text_button_update.SetColor(Color.White);
			button_update.AddChild(text_button_update);

			// On hover and hover-end events from the button above.. NOT a click event.
			button_update.HoverBegin += (args) =>{
				// Highlights only while pressing the button could still start an update.
				if(!updateInProgress && !updateCompleteSuccess) {
				container_button_update.SetColor(Globals.AM_Yellow);
				text_button_update.SetColor(Color.Black);
				}
			};

			button_update.HoverEnd += (args) =>{
				container_button_update.SetColor(Color.Black);
				text_button_update.SetColor(Color.Gray);
			};
			button_update.Released += UpdateButtonReleased;
			button_back.SubscribeToReleased(exit_page_request);

			button_clear.Released += (args) => {};

			cts = new CancellationTokenSource();
			// The task is not awaited and runs for the life of the page.
			UpdateTextTask(cts.Token);
		}

		void UpdateButtonReleased(ReleasedEventArgs args)
		{
			// Starts only if this page has no update running or finished; for a gauge it also
			// requires that GaugeFirmwareUpdate has no update running, a check that dongle updates
			// skip.
			if (!updateCompleteSuccess && !updateInProgress && (DataController.SelectedNode.type == NODE_TYPE.OBDII_DONGLE || !GaugeFirmwareUpdate.InProgress))
			{
				text_button_update.Value = "Update In Progress";
				container_button_update.SetColor(Color.Black);
				text_button_update.SetColor(Color.Gray);
				// Back stays disabled until progress_update receives a final status.
				button_back.Disable();
				updateInProgress = true;

				if (DataController.SelectedNode.type == NODE_TYPE.OBDII_DONGLE) {
					// Update main gauge firmware
					EvtaLixFirmwareUpdate.UpdateFirmware(progress_update);
				}
				else {
					GaugeFirmwareUpdate.UpdateFirmware(progress_update);
				}
			}
		}

		void exit_page_request(ReleasedEventArgs args)
		{
			// Leaving is refused while an update runs; the hardware back button goes through here
			// too.
			if (!updateInProgress)
			{
				Globals.PageController.PopPage();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Cancel only signals the loop, which notices after its current delay and then
			// disposes cts itself.
			cts.Cancel();
			base.Dispose(disposing);
		}
			
		async Task UpdateTextTask(CancellationToken ct)
		{
			// The body runs at least once, and each refresh is posted to the main thread because
			// the code after the await may resume on another thread.
			do
			{
			   Urho.Application.InvokeOnMain(redraw_scrollview);
			      await Task.Delay(1000);
			   } while (!ct.IsCancellationRequested);
			cts.Dispose();
		}

		void enable_back_button()
		{
			button_back.Enable();
		}
		void redraw_scrollview()
		{
			if (DataController.DemoMode)
			{
				text_firmware_status.Value = "Gauge Status: DEMO\nBootloader Version: -\nFirmware Version: -\n\n";
			}
			else if (DataController.SelectedNode.type == NODE_TYPE.OBDII_DONGLE) 
			{
			    // Main Gauge specific
				text_firmware_status.Value =
					"Firmware Version: " + DataController.SelectedNode.FirmwareVersion + "\n\n";
			} 
			else
			{
				text_firmware_status.Value =
					"Gauge Status: " + DataController.SelectedNode.Status + "\n" +
					"Bootloader Version: " + DataController.SelectedNode.BootloaderFirmwareVersion + "\n" +
					"Firmware Version: " + DataController.SelectedNode.FirmwareVersion + "\n\n";
			}

			// During or after an update, the text keeps only the version lines, and the bar and
			// button keep their current visibility.
			if (!updateInProgress && !updateCompleteSuccess)
			{
				if (DataController.SelectedNode.FirmwareUpdateAvailable)
				{
					progress_bar.Visible = true;
					button_update.Visible = true;
					text_firmware_status.Value += "Update Available";
					if (DataController.SelectedNode.type == NODE_TYPE.OBDII_DONGLE) {
					    text_firmware_status.Value += String.Format (" ({0})", EvtaLixFirmwareUpdate.LatestFirmwareVersion);
					}
				}
				else
				{
					progress_bar.Visible = false;
					button_update.Visible = false;
					text_firmware_status.Value += "No Updates Available";
				}
			}
			
			// Portrait and landscape differ only in the Update button width: half of the page
			// versus a quarter.
			if (Globals.Orientation == Orientation.Portrait) {
				progress_bar.SetSize((int)(Width * 0.9), Globals.FontSizeLarge*2);
				// The bar is centered 20 pixels below the status text, and the button is placed 20
				// pixels below the bar.
				progress_bar.SetPosition((Width - progress_bar.Width) / 2, text_firmware_status.Position.Y + text_firmware_status.Height + 20);
				button_update.SetSize((int)(Width * 0.5), Globals.FontSizeLarge*3);
			}
			else {
				progress_bar.SetSize((int)(Width * 0.9), Globals.FontSizeLarge*2);
				progress_bar.SetPosition((Width - progress_bar.Width) / 2, text_firmware_status.Position.Y + text_firmware_status.Height + 20);
				button_update.SetSize((int)(Width * 0.25), Globals.FontSizeLarge*3);
			}
			button_update.SetPosition((Width - button_update.Width) / 2, progress_bar.Position.Y + progress_bar.Height + 20);
			container_button_update.SetSize(button_update.Width, button_update.Height);
			text_button_update.SetFont(Globals.Font, Globals.FontSizeLarge);


		}

		/// <summary>
		/// Both updaters call this, possibly off the main thread. Only COMPLETE_SUCCESS sets
		/// updateCompleteSuccess; the error states clear updateInProgress so Update can be pressed
		/// again, and they leave the bar where it stopped.
		/// </summary>
		void progress_update(GaugeFirmwareUpdate.STATUS status, double progress)
		{
			Urho.Application.InvokeOnMain(() =>
					{
				if (status == GaugeFirmwareUpdate.STATUS.IN_PROGRESS)
				{
					progress_bar.SetProgress(progress);
				}
				else if (status == GaugeFirmwareUpdate.STATUS.COMPLETE_SUCCESS)
				{
					progress_bar.SetProgress(progress);
					text_button_update.Value = "Update Complete";
					updateCompleteSuccess = true;
					updateInProgress = false;
					enable_back_button();
				}
				else if (status == GaugeFirmwareUpdate.STATUS.ERROR_NACKED)
				{
					text_button_update.Value = "ERROR NACKED";
					updateInProgress = false;
					enable_back_button();
				}
				else if (status == GaugeFirmwareUpdate.STATUS.ERROR_TIMEOUT)
				{
					text_button_update.Value = "ERROR TIMEOUT";
					updateInProgress = false;
					enable_back_button();
				}
				else if (status == GaugeFirmwareUpdate.STATUS.ERROR)
				{
					text_button_update.Value = "ERROR";
					updateInProgress = false;
					enable_back_button();
				}
			   });

		}


		public override void redraw()
		{
			header.redraw();

			// Puts the status text at the top of the scroll content; redraw_scrollview then stacks
			// the bar and the button below it.
			text_firmware_status.SetPosition(0, 20);
			redraw_scrollview();

			button_back.SetSize((int)(Width * 0.499), (int)(Height * 0.08));
			button_back.SetPosition(0, (int)(Height * 0.92));

			button_clear.SetSize((int)(Width * 0.5), (int)(Height * 0.08));
			button_clear.SetPosition((int)(Width * 0.501), (int)(Height * 0.92));
			// The scroll view fills the space between the header and the bottom buttons.
			scrollview.SetSize(Width, Height - (int)header.Height - button_back.Height);
			scrollview.SetPosition(0, (int)header.Height);
			scrollview.ContentElement.SetSize(scrollview.Width, scrollview.Height );

			// Back is disabled while any gauge update is running, including one that was not
			// started from this page.
			if (GaugeFirmwareUpdate.InProgress)
			{
				button_back.Disable();
			}
			else
			{
				enable_back_button();
			}
		}


		/// <summary>
		/// Routes the hardware back button through the same check as the Back button.
		/// </summary>
		public override void onBackButtonPressed()
		{
			exit_page_request (new ReleasedEventArgs ());
		}
	}
}
