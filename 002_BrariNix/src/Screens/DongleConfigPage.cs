/*
 * Shows a page listing a "Firmware Update" entry followed by every configured node except the
 * OBDII dongle, with a red remove button on each gauge row and a Done button that pops the page.
 * The constructor creates the fixed controls once, and redraw lays them out and rebuilds the list
 * from DataController.NodeList on every call. A removal asks for confirmation, calls
 * DataController.removeGauge on a background task, reports a failure in a message box, and then
 * queues redraw on the main thread so the list matches the new node list.
 */
using System;
using Urho;
using Urho.Gui;

using System.Threading.Tasks;

namespace BrariNix
{
	class DongleConfigPage : PageControllerPage
	{
		private bool editModeOn;

		private PageHeader header;

		private Text text_firmware_status;
		private ScrollView scrollview;

		private EvtaLixStyledButton button_done;
		private EvtaLixStyledButton button_edit;

		public DongleConfigPage ()
		{
			// Set true here and read in redraw, where it decides whether each gauge row gets a
			// remove button.
			editModeOn = true;

			header = new PageHeader(0.23, Lang.STR_REMOVE_GAUGES);
			AddChild (header);

			text_firmware_status = new Text();
			text_firmware_status.SetFont(Globals.Font, Globals.FontSizeMedium);
			text_firmware_status.SetColor(Color.White);
			text_firmware_status.TextAlignment = HorizontalAlignment.Center;
			text_firmware_status.HorizontalAlignment = HorizontalAlignment.Center;
			text_firmware_status.Value = "Firmware Version: " + DataController.Dongle.rawfirmwarestring;
			AddChild(text_firmware_status);

			scrollview = new ScrollView();
			scrollview.ContentElement = new UIElement();
			scrollview.ScrollPanel.SetColor(Color.Transparent);
			scrollview.AutoDisableChildren = false;
			AddChild(scrollview);

			button_done = new EvtaLixStyledButton ();
			button_done.SetText (Lang.STR_DONE);
			AddChild (button_done);

			button_edit = new EvtaLixStyledButton ();
			button_edit.SetText ("");
			AddChild (button_edit);

			button_done.SubscribeToReleased ((args) => { Globals.PageController.PopPage ();});
			button_edit.SubscribeToReleased ((args) => {});
		}


		public override void redraw ()
		{
			header.redraw();

			// Places the firmware text 20 pixels below the header; the scroll view is then
			// positioned from this text.
			text_firmware_status.SetPosition(0,header.Height + 20);

			// Old rows are cleared first so repeated redraws do not stack duplicate items.
			scrollview.ContentElement.RemoveAllChildren();
			// The scroll view fills the space from the bottom of the firmware text down to 92% of
			// page height, where the bottom buttons begin.
			scrollview.SetSize(Globals.App.Graphics.Width, (int)(Height*0.92) - (int)(text_firmware_status.Position.Y + text_firmware_status.Height));
			scrollview.SetPosition(0,text_firmware_status.Position.Y + text_firmware_status.Height);

			int item_spacing = 5;
			// The third ListItem argument grows by item_height + item_spacing per added row; with
			// Height 1000, item_height is 90, so the first gauge row gets 30 + 95 = 125 and the
			// second 220, leaving slot 0 to the update item.
			int item_height = (int)(Height * 0.09);
			int item_count = 0;
			ListItem item_update = new ListItem ((int)scrollview.Width, item_height, 0, "Firmware Update", true);
			scrollview.ContentElement.AddChild (item_update);

			item_update.SubscribeToReleased(() =>
					{
					Globals.PageController.PushPage (new FirmwareUpdatePage());
					});

			for (int n=0; n<DataController.NodeList.Count; n++)
			{
				NodeData node_info = DataController.NodeList[n];
				// Dongle nodes and unconfigured nodes are skipped, and item_count rises only for
				// added rows, so the offsets leave no gaps.
				if (node_info.type != NODE_TYPE.OBDII_DONGLE && node_info.configured)
				{
					ListItem gauge_item = new ListItem((int)scrollview.Width, item_height, item_height/3 + (item_height + item_spacing) * (item_count+1), node_info.Description, false);
					scrollview.ContentElement.AddChild (gauge_item);

					item_count++;

					if (editModeOn)
					{
						EvtaLixStyledButton button = new EvtaLixStyledButton ();
						button.color_background = Color.Red;
						button.color_selected_background = Color.Red;
						button.SetText (Lang.STR_REMOVE);
						button.SetSize (0, gauge_item.Height);
						// Right-aligns the button inside its row using the width the button has
						// after SetSize.
						button.SetPosition (gauge_item.Width - button.Width, 0);
						gauge_item.AddChild (button);

						button.SubscribeToReleased ((args) => {
								// node_info is declared inside the loop, so each button's handler
								// refers to its own node.
								Globals.MessageBox.Show ("Are you sure you want to remove " + node_info.Description + "?", Lang.STR_YES, Lang.STR_NO, (string choice) => {
										if (choice == Lang.STR_YES) {
										Globals.WaitingBox.Show ("Removing Gauge");
										// The removal runs off the UI thread, and the list rebuild
										// is sent back through InvokeOnMain.
										Task.Run (() => {
												if (!DataController.removeGauge (node_info))	{
												Globals.MessageBox.Show ("Failed to remove " + node_info.Description + ". " + DataController.LastErrorDescription (), Lang.STR_OK, "", (string _choice) => {});
												}
												Urho.Application.InvokeOnMain (() => { redraw (); });
												Globals.WaitingBox.Hide (null);
												});
										}
										});
								});
					}
				}
			}
			// Done and edit share the bottom 8% of the page from 92% down, each about half the
			// width, with a small gap between 0.499 and 0.501.
			button_done.SetSize((int)(Width * 0.499), (int)(Height * 0.08));
			button_done.SetPosition (0, (int)(Height * 0.92));

			button_edit.SetSize((int)(Width * 0.5), (int)(Height * 0.08));
			button_edit.SetPosition ((int)(Width * 0.501), (int)(Height * 0.92));
		}

		/// <summary>
		/// The hardware back button acts like Done.
		/// </summary>
		public override void onBackButtonPressed()
		{
			Globals.PageController.PopPage();
		}
	}
}
