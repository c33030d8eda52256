/*
 * Builds the gauge configuration page: a header, a list of five entries that each push a sub-page,
 * and Save and Cancel buttons along the bottom. Edits made in the sub-pages act on
 * DataController.SelectedNode. Save writes that node through DataController.setGaugeData on a
 * background task and closes the page only on success. Cancel reverts the node's changes and
 * closes the page, while the device back button saves instead. redraw rebuilds the whole list on
 * every call, so item subscriptions are attached to fresh items each time.
 */
using Urho;
using Urho.Gui;
using System.Threading.Tasks;

namespace BrariNix
{
	public class ConfigChoicePage : PageControllerPage
	{
		private PageHeader header;

		private ListView listview;
		private Text text_help_text;

		private EvtaLixStyledButton button_save;
		private EvtaLixStyledButton button_cancel;

		public ConfigChoicePage()
		{
			header = new PageHeader(0.23, Lang.STR_CONFIGURING_GAUGE);
			AddChild(header);

			text_help_text = new Text();
			text_help_text.Wordwrap = true;
			text_help_text.SetColor(Color.White);
			text_help_text.TextAlignment = HorizontalAlignment.Center;
			text_help_text.HorizontalAlignment = HorizontalAlignment.Center;
			// Stays hidden unless redraw finds demo mode enabled.
			text_help_text.Visible = false;
			AddChild(text_help_text);

			button_save = new EvtaLixStyledButton();
			button_save.SetText(Lang.STR_SAVE);
			AddChild(button_save);

			button_cancel = new EvtaLixStyledButton();
			button_cancel.SetText(Lang.STR_CANCEL);
			AddChild (button_cancel);

			button_save.SubscribeToReleased((args) =>
					{
					saveGaugeData();
					});

			button_cancel.SubscribeToReleased((args) => {
				// The node is reverted before the page is popped, so edits made in sub-pages are
				// discarded and not carried to the previous page.
				DataController.RevertChangesToSelectedNode();
				Globals.PageController.PopPage();
			});

		}

		/// <summary>
		/// Runs on a Task.Run task, not the calling thread. The waiting box is hidden after either
		/// outcome; on failure the page stays open and the message includes the node description
		/// and DataController's last error.
		/// </summary>
		private void saveGaugeData()
		{
			Task.Run(() =>
					{
					Globals.WaitingBox.Show(Lang.STR_SAVING);
					if (DataController.setGaugeData(DataController.SelectedNode)) {
					Globals.PageController.PopPage();
					} else {
					Globals.MessageBox.Show ("Failed to save " + DataController.SelectedNode.Description + ".\n" +
					DataController.LastErrorDescription (), Lang.STR_OK, "", (string _choice) => {});
					}
					Globals.WaitingBox.Hide(null);
					});
		}


		public override void redraw()
		{
			header.redraw ();

			int item_spacing = 5;
			int item_height = (int)(Height * 0.09);
			// Drops the previous list before building a new one, so repeated redraws replace the
			// list instead of stacking copies.
			RemoveChild(listview);
			listview = new ListView();
			listview.ScrollPanel.SetColor(Color.Transparent);
			// Both orientations use the same list size and position; only the item height differs,
			// 9% of page height in portrait and 12% otherwise.
			if (Globals.Orientation == Orientation.Portrait) {
				listview.SetSize(Globals.App.Graphics.Width, (int)(Globals.App.Graphics.Height * 0.67));
				listview.SetPosition (0, (int)(Globals.App.Graphics.Height * 0.24));
				item_height = (int)(Height * 0.09);
			}
			else {
				listview.SetSize(Globals.App.Graphics.Width, (int)(Globals.App.Graphics.Height * 0.67));
				listview.SetPosition (0, (int)(Globals.App.Graphics.Height * 0.24));
				item_height = (int)(Height * 0.12);
			}
			AddChild(listview);

			// Demo mode overrides the list to page width and 64% of page height, then places the
			// notice directly under the list's bottom edge.
			if (DataController.DemoMode) {
				text_help_text.Value = "Demo Mode. Changes will not be saved.";
				listview.SetSize((int)Width, (int)(Height * 0.64));
				listview.SetPosition (0, (int)(Height * 0.24));
				text_help_text.Visible = true;
				text_help_text.SetPosition(0,listview.Position.Y + listview.Height);
				text_help_text.SetSize((int)Width, (int)Height);
				text_help_text.SetFont(Globals.Font, Globals.FontSizeSmall);
			}

			// Each item starts at the previous item's Y plus its height plus 5, so with
			// item_height 90 the items sit at 0, 95, 190, 285 and 380.
			ListItem item_pid = new ListItem((int)listview.Width, item_height, 0, Lang.STR_PID, true);
			ListItem item_back = new ListItem((int)listview.Width, item_height, item_pid.Position.Y + item_pid.Height + item_spacing, Lang.STR_BACKLIGHT, true);
			ListItem item_alarm = new ListItem((int)listview.Width, item_height, item_back.Position.Y + item_back.Height + item_spacing, Lang.STR_ALARMS,  true);
			ListItem item_peak = new ListItem((int)listview.Width, item_height, item_alarm.Position.Y + item_alarm.Height + item_spacing, Lang.STR_PEAK_RECALL, true);
			ListItem item_update = new ListItem((int)listview.Width, item_height, item_peak.Position.Y + item_peak.Height + item_spacing, "Firmware Update", true);
			listview.AddItem(item_pid);
			listview.AddItem(item_back);
			listview.AddItem(item_alarm);
			listview.AddItem(item_peak);
			listview.AddItem(item_update);

			//Add on click events for all of the items above!
			item_pid.SubscribeToReleased(() =>
					{
					Globals.PageController.PushPage(new PidSelectionPage());
					});

			item_back.SubscribeToReleased(() =>
					{
					// The callback writes the chosen color, brightness and dimming mode straight
					// into the selected node and recolors the header gauge; Cancel's revert is
					// what undoes these values.
					Globals.PageController.PushPage(new BacklightPage(DataController.SelectedNode.getUrhoColor(),DataController.SelectedNode.brightness1,DataController.SelectedNode.dimmingMode,(c,b,d) =>
						{
						DataController.SelectedNode.brightness1 = (byte)b;
						DataController.SelectedNode.color1 = c.toIntColor();
						DataController.SelectedNode.dimmingMode = d;
						header.gaugeimage.SetGaugeColor(c,b);
						}));
					});

			item_alarm.SubscribeToReleased(()=>
					{
					Globals.PageController.PushPage(new AlarmsPage());
					});

			item_peak.SubscribeToReleased(() =>
					{
					Globals.PageController.PushPage(new PeakRecallPage());
					});

			item_update.SubscribeToReleased(() => { Globals.PageController.PushPage(new FirmwareUpdatePage()); });

			// Save and Cancel share a strip covering the bottom 8% of the page; Save spans 49.9%
			// of the width from the left and Cancel starts at 50.1%, leaving a thin gap between
			// them.
			button_save.SetSize((int)(Width * 0.499), (int)(Height * 0.08));
			button_save.SetPosition(0, (int)(Height * 0.92));
			
			button_cancel.SetSize((int)(Width * 0.5), (int)(Height * 0.08));
			button_cancel.SetPosition((int)(Width * 0.501), (int)(Height * 0.92));
		}

		/// <summary>
		/// Back behaves like Save, not Cancel, so leaving this way tries to keep the edits.
		/// </summary>
		public override void onBackButtonPressed()
		{
			saveGaugeData();
		}
	}
}
