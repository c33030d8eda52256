/*
 * Lists the alarms of the selected node and lets the user open, add or remove them. Each redraw
 * rebuilds the rows from DataController.getAlarmsForSelectedNode. Tapping a row sets
 * DataController.SelectedAlarm and pushes AlarmConfigPage, which edits that alarm. The Edit button
 * toggles editModeOn, which adds a Remove button to every row, and an Add New Alarm row appears
 * while there are fewer than four alarms.
 */
using System;
using System.Collections.Generic;
using Urho;
using Urho.Gui;
using Color = Urho.Color;

namespace BrariNix
{
    class AlarmsPage : PageControllerPage
    {
        PageHeader header;

        ScrollView scrollview;

        EvtaLixStyledButton button_done;
        EvtaLixStyledButton button_edit;

        /// <summary>
        /// When set, redrawlist adds a Remove button to each alarm row; the Edit button flips it
        /// and redraws.
        /// </summary>
        Boolean editModeOn;

        public AlarmsPage()
        {
            header = new PageHeader(0.23, Lang.STR_ALARMS);
            AddChild(header);

            scrollview = new ScrollView();
            scrollview.ContentElement = new UIElement();
            scrollview.ScrollPanel.SetColor(Color.Transparent);
            scrollview.AutoDisableChildren = false;
            AddChild(scrollview);

            button_done = new EvtaLixStyledButton();
            button_done.SetText(Lang.STR_DONE);
            AddChild(button_done);

            button_edit = new EvtaLixStyledButton();
            button_edit.SetText(Lang.STR_EDIT);
            AddChild(button_edit);

            button_done.SubscribeToReleased((args) =>
            {
                Globals.PageController.PopPage();
            });
            button_edit.SubscribeToReleased((args) =>
            {
                editModeOn = !editModeOn;
                redraw();
            });
        }

        /// <summary>
        /// Same bottom layout as AlarmConfigPage: Done covers 49.9% of the width on the left, and
        /// Edit starts at 50.1%.
        /// </summary>
        public override void redraw()
        {
            header.redraw();

            redrawlist();

            button_done.SetSize((int)(Width * 0.499), (int)(Height * 0.08));
            button_done.SetPosition(0, (int)(Height * 0.92));

            button_edit.SetSize((int)(Width * 0.5), (int)(Height * 0.08));
            button_edit.SetPosition((int)(Width * 0.501), (int)(Height * 0.92));
        }

        /// <summary>
        /// Rows are placed at (item_height + padding) × index, so 80 px rows start at 0, 85 and
        /// 170.
        /// </summary>
        private void redrawlist()
        {
            scrollview.SetSize(Width, (int)(Height * 0.67));
            scrollview.SetPosition(0, (int)(Height * 0.24));
            scrollview.ContentElement.RemoveAllChildren();
            int padding = 5;
            int item_height;
            if (Globals.Orientation == Orientation.Portrait)
            {
                item_height = (int)(Height * 0.09);
            }
            else
            {
                item_height = (int)(Height * 0.12);
            }
            System.Collections.Generic.List<AlarmData> alarms = DataController.getAlarmsForSelectedNode();

            // Declared outside the loop so that afterwards i equals the alarm count, which places
            // and gates the Add New Alarm row.
            int i;
            for (i = 0; i < alarms.Count; i++)
            {
                //local variable so we use the right information in the subscriptions
                AlarmData alarm = alarms[i];
                ListItem listitem_alarm = new ListItem(scrollview.Width, item_height, (item_height + padding) * i, "Alarm " + (i + 1) + ": " + alarm.Description(), true);
                scrollview.ContentElement.AddChild(listitem_alarm);

                //color box
                Sprite sp_colorSelect = new Sprite();
                sp_colorSelect.Texture = Globals.ResourceCache.GetTexture2D("Textures/circle.png");
                sp_colorSelect.BlendMode = BlendMode.Alpha;
                sp_colorSelect.SetColor(alarm.color1.toUrhoColor(alarm.brightness1));
                sp_colorSelect.SetSize(item_height / 2, item_height / 2);
                // The circle sits 20 px right of the title text, at a quarter of the row height,
                // which centers a half-height circle.
                sp_colorSelect.SetPosition((int)(listitem_alarm.titleText.Position.X + listitem_alarm.titleText.GetRowWidth(0) + 20), (int)(sp_colorSelect.Height / 2));
                listitem_alarm.AddChild(sp_colorSelect);

                //if flashing has 2 colors, box for second one
                if (alarm.lightingmode == LIGHTING_MODE.FLASHING)
                {
                    Sprite sp_colorSelect2 = new Sprite();
                    sp_colorSelect2.Texture = Globals.ResourceCache.GetTexture2D("Textures/circle.png");
                    sp_colorSelect2.BlendMode = BlendMode.Alpha;
                    sp_colorSelect2.SetColor(alarm.color2.toUrhoColor(alarm.brightness2));
                    sp_colorSelect2.SetSize(item_height / 2, item_height / 2);
                    // The second swatch follows the first with the same 20 px gap.
                    sp_colorSelect2.SetPosition((int)(sp_colorSelect.Position.X + sp_colorSelect.Width + 20), (int)(sp_colorSelect.Height / 2));
                    listitem_alarm.AddChild(sp_colorSelect2);
                }

                listitem_alarm.SubscribeToReleased(() =>
                {
                    // AlarmConfigPage reads and edits DataController.SelectedAlarm, so it must be
                    // set before the page is built.
                    DataController.SelectedAlarm = alarm;
                    Globals.PageController.PushPage(new AlarmConfigPage());
                });

                //display the remove alarm button if edit mode is on
                if (editModeOn == true)
                {
                    //make an 'Remove' button
                    EvtaLixStyledButton removeAlarmButton = new EvtaLixStyledButton();
                    removeAlarmButton.color_background = Color.Red;
                    removeAlarmButton.color_selected_background = Color.Red;
                    removeAlarmButton.SetText(Lang.STR_REMOVE);
                    removeAlarmButton.SetSize(0, listitem_alarm.Height);
                    // Right-aligned in the row at full row height.
                    removeAlarmButton.SetPosition(listitem_alarm.Width - removeAlarmButton.Width, 0);
                    listitem_alarm.AddChild(removeAlarmButton);

                    // Copied on each pass because a lambda capturing i would see its final value,
                    // i being declared outside the loop. Numbers are 1-based, so the second alarm
                    // is named "Alarm 2".
                    int index = i + 1;
                    removeAlarmButton.SubscribeToReleased((args) => 
                    {
                        Globals.MessageBox.Show("Are you sure you want to remove Alarm " + index + "?", Lang.STR_YES, Lang.STR_NO, (choice) =>
                        {
                            if (choice == Lang.STR_YES)
                            {
                                // The list is redrawn whether or not the removal succeeded.
                                if (!DataController.removeAlarm(alarm))
                                {
                                    Globals.MessageBox.Show("Failed to remove Alarm" + index + ". " + DataController.LastErrorDescription(), Lang.STR_OK, "",(_choice) => { });
                                }
                                redraw();
                            }
                        });
                    });
                }
            }

            //not adding an "Add Alarm" button if there's already 4 alarms
            if (i < 4) 
            {
                // With three alarms, i is 3, so this row takes the fourth slot; with four alarms
                // it is not built.
                ListItem listitem_addalarm = new ListItem(scrollview.Width, item_height, (item_height + padding) * i, "Add New Alarm", true);
                scrollview.ContentElement.AddChild(listitem_addalarm);
                listitem_addalarm.SubscribeToReleased(() =>
                {
                    // A fresh AlarmData has no node address yet; AlarmConfigPage copies the node's
                    // address into it when saving.
                    DataController.SelectedAlarm = new AlarmData();
                    Globals.PageController.PushPage(new AlarmConfigPage());
                });
            }
        }

        /// <summary>
        /// Back just leaves, the same as Done.
        /// </summary>
        public override void onBackButtonPressed()
        {
            Globals.PageController.PopPage();
        }
    }
}
