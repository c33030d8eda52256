/*
 * Lets the user edit the alarm held in DataController.SelectedAlarm while previewing it live on
 * the header gauge and on the node. The constructor builds a header, a scroll list and Save/Cancel
 * buttons. It then starts two loops that are not awaited and share one CancellationTokenSource.
 * One loop cycles the header gauge through the alarm's colors. The other puts the alarm's lighting
 * settings into a NodeData built from the selected node and sends it every 250 ms. redrawlist
 * rebuilds every row, each row handler edits the alarm and calls redrawlist again, saving writes
 * on a worker thread, and Dispose resends the node's own data.
 */
using System;
using Urho;
using Urho.Gui;
using Color = Urho.Color;
using System.Timers;
using System.Threading.Tasks;
using System.Threading;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrariNix
{
    class AlarmConfigPage : PageControllerPage
    {
        PageHeader header;

        ScrollView scrollview;

        EvtaLixStyledButton button_save;
        EvtaLixStyledButton button_cancel;

        /// <summary>
        /// Packet sent by SendGaugeDataTask. It is built once from the selected node, and its
        /// lighting fields are overwritten from the alarm before every send.
        /// </summary>
        NodeData NodeDataDisplay;
        /// <summary>
        /// Controls both preview loops. startDisplayTasks replaces it, and it is cancelled while a
        /// color picker is open and on Dispose.
        /// </summary>
        private CancellationTokenSource cts;

        public AlarmConfigPage()
        {
            NodeDataDisplay = new NodeData(DataController.SelectedNode);

            header = new PageHeader(0.23, "Configuring Alarm");
            AddChild(header);

            scrollview = new ScrollView();
            scrollview.ContentElement = new UIElement();
            scrollview.ScrollPanel.SetColor(Color.Transparent);
            scrollview.AutoDisableChildren = false;
            AddChild(scrollview);

            button_save = new EvtaLixStyledButton();
            button_save.SetText(Lang.STR_SAVE);
            AddChild(button_save);

            button_cancel = new EvtaLixStyledButton();
            button_cancel.SetText(Lang.STR_CANCEL);
            AddChild(button_cancel);

            // Save only leaves the page once the write succeeds; Cancel pops without calling
            // setAlarmData.
            button_save.SubscribeToReleased((args) =>
            {
                saveAlarm();
            });
            button_cancel.SubscribeToReleased((args) =>
            {
                Globals.PageController.PopPage();
            });
            // The preview loops run from here until a color picker or Dispose cancels them.
            startDisplayTasks();
        }

        /// <summary>
        /// Disposes the previous token source and starts both loops on a fresh one. The returned
        /// tasks are not awaited, so this returns at once while the loops keep running.
        /// </summary>
        private void startDisplayTasks()
        {
            cts?.Dispose();
            cts = new CancellationTokenSource();
            ColorChangingTask(cts.Token);
            SendGaugeDataTask(cts.Token);
        }

        /// <summary>
        /// Runs the device write on a worker thread while the waiting box shows. The page is popped
        /// only when setAlarmData returns true; otherwise a box shows the last error description.
        /// The waiting box is hidden in both cases.
        /// </summary>
        private void saveAlarm()
        {
            Globals.WaitingBox.Show(Lang.STR_SAVING);
            Task.Run(() =>
            {
                //have to set this because the alarm might be new and not have had a valid address
                DataController.SelectedAlarm.address = DataController.SelectedNode.address;

                if (DataController.setAlarmData(DataController.SelectedAlarm))
                {
                    Globals.PageController.PopPage();
                }
                else 
                {
                    Globals.MessageBox.Show("Failed to save alarm.\n" + DataController.LastErrorDescription(), Lang.STR_OK, "", (choice) => { });
                }
                Globals.WaitingBox.Hide();
            });
        }

        /// <summary>
        /// With Width 1000, Save is 499 px wide at x 0 and Cancel is 500 px wide at x 501, leaving
        /// a 2 px gap along the bottom 8% of the page.
        /// </summary>
        public override void redraw()
        {
            header.redraw();

            redrawlist();

            button_save.SetSize((int)(Width * 0.499), (int)(Height * 0.08));
            button_save.SetPosition(0, (int)(Height * 0.92));

            button_cancel.SetSize((int)(Width * 0.5), (int)(Height * 0.08));
            button_cancel.SetPosition((int)(Width * 0.501), (int)(Height * 0.92));
        }

        /// <summary>
        /// Throws away and rebuilds every row from the current alarm values, so each handler below
        /// only changes the alarm and calls this again. Rows stack downward: each is placed at the
        /// previous row's Y plus its height plus padding. The duration rows get no padding, so they
        /// sit flush under their color row.
        /// </summary>
        private void redrawlist()
        {
            AlarmData alarmdata = DataController.SelectedAlarm;
            // The list covers 24% to 91% of the height, between the header (0.23) and the buttons
            // starting at 0.92.
            scrollview.SetSize(Width, (int)(Height * 0.67));
            scrollview.SetPosition(0, (int)(Height * 0.24));
            scrollview.ContentElement.RemoveAllChildren();
            int padding = 5;
            int item_height;
            // Rows take 9% of the height in portrait and 12% in landscape; a 900 px portrait
            // height gives 81 px rows.
            if (Globals.Orientation == Orientation.Portrait)
            {
                item_height = (int)(Height * 0.09);
            }
            else
            {
                item_height = (int)(Height * 0.12);
            }
            ListItem listitem_enabled = new ListItem(Width, item_height, 0, "Alarm Enabled");
            if (alarmdata.enabled > 0)
            {
                listitem_enabled.DisplayCheckMarkBox(true);
            }
            else
            {
                listitem_enabled.DisplayCheckMarkBox(false);
            }
            listitem_enabled.SubscribeToCheckToggled(() =>
            {
                // Any nonzero value counts as enabled and toggles to 0, and 0 toggles to 1.
                // Disabling hides every row below, since those rows are only built while enabled.
                alarmdata.enabled = alarmdata.enabled > 0 ? (byte)0 : (byte)1; 
                redrawlist();
            });
            scrollview.ContentElement.AddChild(listitem_enabled);
            if (alarmdata.enabled > 0)
            {
                ListItem listitem_mode = new ListItem(Width, item_height, listitem_enabled.Height + padding, "Flashing Mode: " + alarmdata.str_lightingmode);
                scrollview.ContentElement.AddChild(listitem_mode);
                listitem_mode.SubscribeToReleased(() =>
                {
                    // Only NORMAL becomes FLASHING; any other mode, FLASHING included, becomes
                    // NORMAL.
                    alarmdata.lightingmode = alarmdata.lightingmode == LIGHTING_MODE.NORMAL ? LIGHTING_MODE.FLASHING : LIGHTING_MODE.NORMAL;
                    redrawlist();
                });

                ListItem listitem_color1 = new ListItem(Width, item_height, listitem_mode.Height + listitem_mode.Position.Y + padding, "Color 1", true);
                scrollview.ContentElement.AddChild(listitem_color1);

                Sprite sp_colorSelect = new Sprite();
                sp_colorSelect.Texture = Globals.ResourceCache.GetTexture2D("Textures/circle.png");
                sp_colorSelect.BlendMode = BlendMode.Alpha;
                sp_colorSelect.SetColor(alarmdata.color1.toUrhoColor(alarmdata.brightness1));
                // The swatch is half the row height and placed at a quarter of it, which centers
                // it vertically: an 80 px row gives a 40 px circle at y 20, 20 px right of the
                // title text.
                sp_colorSelect.SetSize(item_height / 2, item_height / 2);
                sp_colorSelect.SetPosition((int)(listitem_color1.titleText.Position.X + listitem_color1.titleText.GetRowWidth(0) + 20), (int)(sp_colorSelect.Height / 2));
                listitem_color1.AddChild(sp_colorSelect);
                listitem_color1.SubscribeToReleased(() =>
                {
                    // Pausing the loops stops them from repainting the gauge while the picker is
                    // open. The picker callback stores the chosen color and brightness, paints the
                    // header gauge and restarts the loops; if the callback never runs, the loops
                    // stay stopped.
                    cts.Cancel();
                    BacklightPage page = new BacklightPage(alarmdata.color1.toUrhoColor(), alarmdata.brightness1, (c, b) =>
                    {
                        alarmdata.brightness1 = (byte)b;
                        alarmdata.color1 = c.toIntColor();
                        header.gaugeimage.SetGaugeColor(c, b);
                        startDisplayTasks();
                    });
                    Globals.PageController.PushPage(page);
                });
                if (alarmdata.lightingmode == LIGHTING_MODE.FLASHING)
                {
                    //adding a second color if flashing is 2x
                    ListItem listitem_duration1 = new ListItem(Width, item_height, listitem_color1.Height + listitem_color1.Position.Y, "Duration: " + alarmdata.color1duration / 10.0 + "s");
                    // The row is disabled so it ignores input itself; its stepper child takes the
                    // presses.
                    listitem_duration1.Enabled = false;

                    // Durations are stored in tenths of a second. The stepper keeps 1..255, which
                    // shows as 0.1s to 25.5s. A value of 15 reads "Duration: 1.5s" and gives a
                    // 1500 ms delay in ColorChangingTask.
                    StepperButton stepperbutton1 = new StepperButton(alarmdata.color1duration, 1, 255);
                    stepperbutton1.SubscribeToValueChanged((v) =>
                    {
                        // The stepper keeps the value within 1..255, so the byte cast cannot wrap.
                        // The redraw creates a new stepper holding the new value.
                        alarmdata.color1duration = (byte)v;
                        redrawlist();
                    });
                    stepperbutton1.SetSize((int)(item_height * 1.5), (int)(item_height * 0.75));
                    stepperbutton1.SetPosition(Width - stepperbutton1.Width - 20, (item_height - stepperbutton1.Height) / 2);
                    listitem_duration1.AddChild(stepperbutton1);
                    scrollview.ContentElement.AddChild(listitem_duration1);

                    ListItem listitem_color2 = new ListItem(Width, item_height, listitem_duration1.Height + listitem_duration1.Position.Y + padding, "Color 2", true);
                    scrollview.ContentElement.AddChild(listitem_color2);

                    Sprite sp_colorSelect2 = new Sprite();
                    sp_colorSelect2.Texture = Globals.ResourceCache.GetTexture2D("Textures/circle.png");
                    sp_colorSelect2.BlendMode = BlendMode.Alpha;
                    sp_colorSelect2.SetColor(alarmdata.color2.toUrhoColor(alarmdata.brightness2));
                    sp_colorSelect2.SetSize(item_height / 2, item_height / 2);
                    // Uses the first swatch's height, which equals this one's, so both circles sit
                    // at the same offset.
                    sp_colorSelect2.SetPosition((int)(listitem_color2.titleText.Position.X + listitem_color2.titleText.GetRowWidth(0) + 20), (int)(sp_colorSelect.Height / 2));
                    listitem_color2.AddChild(sp_colorSelect2);
                    listitem_color2.SubscribeToReleased(() =>
                    {
                        // Same pause-and-restart flow as Color 1, for the second flashing color.
                        cts.Cancel();
                        BacklightPage page = new BacklightPage(alarmdata.color2.toUrhoColor(), alarmdata.brightness2, (c, b) =>
                        {
                            alarmdata.brightness2 = (byte)b;
                            alarmdata.color2 = c.toIntColor();
                            header.gaugeimage.SetGaugeColor(c, b);
                            startDisplayTasks();
                        });
                        Globals.PageController.PushPage(page);
                    });

                    ListItem listitem_duration2 = new ListItem(Width, item_height, listitem_color2.Height + listitem_color2.Position.Y, "Duration: " + alarmdata.color2duration / 10.0 + "s");
                    listitem_duration2.Enabled = false;

                    StepperButton stepperbutton2 = new StepperButton(alarmdata.color2duration, 1, 255);
                    stepperbutton2.SubscribeToValueChanged((v) =>
                    {
                        alarmdata.color2duration = (byte)v;
                        redrawlist();
                    });
                    stepperbutton2.SetSize((int)(item_height * 1.5), (int)(item_height * 0.75));
                    stepperbutton2.SetPosition(Width - stepperbutton2.Width - 20, (item_height - stepperbutton2.Height) / 2);
                    listitem_duration2.AddChild(stepperbutton2);
                    scrollview.ContentElement.AddChild(listitem_duration2);
                }

                // Follows whichever row was added last: the Color 1 row in normal mode, or the
                // second duration row when flashing.
                UIElement lastchild = scrollview.ContentElement.Children.Last();
                ListItem expressionListItem = new ListItem(Width, item_height, lastchild.Height + lastchild.Position.Y + padding, "Gauge Value");
                expressionListItem.Enabled = false;
                scrollview.ContentElement.AddChild(expressionListItem);

                BorderImage comparitorbox = new BorderImage();
                comparitorbox.Enabled = true;
                comparitorbox.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
                comparitorbox.ImageRect = new IntRect(0, 0, 20, 20);
                comparitorbox.Border = new IntRect(9, 9, 9, 9);
                comparitorbox.SetColor(Color.Black);
                comparitorbox.SetSize((int)(Width * 0.1), (int)(item_height * 0.75));
                // Centered in the row, 10% of the width wide and 75% of the row height tall.
                comparitorbox.SetPosition((Width - comparitorbox.Width) / 2, (item_height - comparitorbox.Height) / 2);
                expressionListItem.AddChild(comparitorbox);

                Text comparitortext = new Text();
                comparitortext.Value = alarmdata.expressionParser.CurrentComparitor();
                comparitortext.HorizontalAlignment = HorizontalAlignment.Center;
                comparitortext.VerticalAlignment = VerticalAlignment.Center;
                comparitortext.SetFont(Globals.Font, Globals.FontSizeLarge);
                comparitorbox.AddChild(comparitortext);

                // Highlights while hovered. When the hover ends, the parser moves to its next
                // comparator and the label shows the one returned.
                comparitorbox.SubscribeToHoverBegin((args) =>
                {
                    comparitorbox.SetColor(Color.Yellow);
                });
                comparitorbox.SubscribeToHoverEnd((args) =>
                {
                    comparitorbox.SetColor(Color.Black);
                    comparitortext.Value = alarmdata.expressionParser.NextComparitor();
                });

                BorderImage valuebox = new BorderImage();
                valuebox.Enabled = true;
                valuebox.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
                valuebox.ImageRect = new IntRect(0, 0, 20, 20);
                valuebox.Border = new IntRect(9, 9, 9, 9);
                valuebox.SetColor(Color.Black);
                valuebox.SetSize((int)(Width * 0.25), (int)(item_height * 0.75));
                // Right-aligned 20 px from the edge, a quarter of the width wide.
                valuebox.SetPosition(Width - valuebox.Width - 20, (item_height - valuebox.Height) / 2);
                expressionListItem.AddChild(valuebox);

                Text valuetext = new Text();
                valuetext.Value = alarmdata.expressionParser.Value().ToString();
                valuetext.HorizontalAlignment = HorizontalAlignment.Center;
                valuetext.VerticalAlignment = VerticalAlignment.Center;
                valuetext.SetFont(Globals.Font, Globals.FontSizeMedium);
                valuebox.AddChild(valuetext);

                // Ending the hover opens the keyboard to type a new threshold. The current text is
                // kept so it can be restored if the entry ends empty.
                valuebox.SubscribeToHoverEnd((args) =>
                {
                    string original_value = valuetext.Value;
                    Globals.PageController.SubscribeToKeyboardInput((text) =>
                    {
                        // Keeps only the first digitRegx match of the typed text, cut to 10
                        // characters, and that filtered text is what the callback returns. The
                        // parser and label are updated through InvokeOnMain so the change happens
                        // on the main thread.
                        text = AlarmData.ExpressionParser.digitRegx.Match(text).Value;
                        if (text.Length > 10)
                        {
                            text = text.Substring(0, 10);
                        }
                        Urho.Application.InvokeOnMain(() =>
                        {
                            alarmdata.expressionParser.SetValue(text);
                            valuetext.Value = text;
                        });
                        return text;
                    });
                    Globals.PageController.SubscribeToKeyboardFocusLost(() =>
                    {
                        Urho.Application.InvokeOnMain(() =>
                        {
                            // Undoes the scroll applied before the keyboard opened. An empty entry
                            // falls back to the value kept when editing began.
                            scrollview.ContentElement.SetPosition(0, 0);
                            if (valuetext.Value.Length == 0)
                            {
                                alarmdata.expressionParser.SetValue(original_value);
                                valuetext.Value = original_value;
                            }
                        });
                    });

                    // Scrolls the content up by the row's Y so this row sits at the top of the
                    // view while typing; the keyboard starts with empty text.
                    scrollview.ContentElement.SetPosition(0, -expressionListItem.Position.Y);
                    Globals.PageController.showKeyboard("");
                });
            }

            // Sizes the content to the bottom of the last row so the scroll view knows its scroll
            // range. When the alarm is disabled, that is just the enabled row.
            UIElement view_last = scrollview.ContentElement.Children.Last();
            scrollview.ContentElement.SetSize(Width, view_last.Position.Y + view_last.Height);
        }

        /// <summary>
        /// Resends the selected node's own data in place of the preview packet, then stops both
        /// loops.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DataController.sendGaugeDataPacket(DataController.SelectedNode);
            cts.Cancel();
            cts.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// One cycle shows color 1 for color1duration × 100 ms, then color 2 for color2duration ×
        /// 100 ms when flashing; in normal mode, color 1 stays through the second delay as well.
        /// Values are reread from SelectedAlarm at each step, so edits apply on the next change.
        /// Durations 5 and 10 give a 1.5 s cycle. Cancellation is checked only after delays, so it
        /// can take up to one delay to stop.
        /// </summary>
        async Task ColorChangingTask(CancellationToken ct)
        {
            do
            {
                header.gaugeimage.SetGaugeColor(DataController.SelectedAlarm.color1.toUrhoColor(), DataController.SelectedAlarm.brightness1);
                await Task.Delay(DataController.SelectedAlarm.color1duration * 100);
                if (ct.IsCancellationRequested)
                {
                    break;
                }
                if (DataController.SelectedAlarm.lightingmode == LIGHTING_MODE.FLASHING) 
                {
                    header.gaugeimage.SetGaugeColor(DataController.SelectedAlarm.color2.toUrhoColor(), DataController.SelectedAlarm.brightness2);
                }
                await Task.Delay(DataController.SelectedAlarm.color2duration * 100);
            }
            while (!ct.IsCancellationRequested);
        }

        /// <summary>
        /// Every 250 ms this puts the alarm's mode, colors, brightness and durations into
        /// NodeDataDisplay and sends it. The do-while sends at least once, and a cancel takes
        /// effect after the current delay.
        /// </summary>
        async Task SendGaugeDataTask(CancellationToken ct)
        {
            do
            {
                NodeDataDisplay.lightingMode = DataController.SelectedAlarm.lightingmode;
                NodeDataDisplay.brightness1 = DataController.SelectedAlarm.brightness1;
                NodeDataDisplay.color1 = DataController.SelectedAlarm.color1;
                NodeDataDisplay.brightness2 = DataController.SelectedAlarm.brightness2;
                NodeDataDisplay.color2 = DataController.SelectedAlarm.color2;
                NodeDataDisplay.color1Duration = DataController.SelectedAlarm.color1duration;
                NodeDataDisplay.color2Duration = DataController.SelectedAlarm.color2duration;
                DataController.sendGaugeDataPacket(NodeDataDisplay);
                await Task.Delay(250);
            }
            while (!ct.IsCancellationRequested);
        }

        /// <summary>
        /// Back saves rather than discarding, and the page only closes if the save succeeds.
        /// </summary>
        public override void onBackButtonPressed()
        {
            saveAlarm();
        }

        /// <summary>
        /// Minus/plus control that keeps an integer in [min, max] and reports each change; the
        /// starting value is not clamped.
        /// </summary>
        class StepperButton : UIElement
        {
            BorderImage background_left;
            BorderImage background_right;

            private int value;
            private int min;
            private int max;

            /// <summary>
            /// Starts as a no-op, so a press before SubscribeToValueChanged does nothing.
            /// </summary>
            private Action<int> value_changed = (v) => { };

            public StepperButton(int value, int min, int max)
            {
                background_left = new BorderImage();
                background_left.Enabled = true;
                background_left.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
                // Each half uses one half of the 20×20 rounded-rectangle image, with the border
                // only on its outer side, so together they read as one pill split in two.
                background_left.ImageRect = new IntRect(0, 0, 10, 20);
                background_left.Border = new IntRect(9, 9, 0, 9);
                background_left.SetColor(Color.Black);
                AddChild(background_left);

                background_right = new BorderImage();
                background_right.Enabled = true;
                background_right.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
                background_right.ImageRect = new IntRect(10, 0, 20, 20);
                background_right.Border = new IntRect(0, 9, 9, 9);
                background_right.SetColor(Color.Black);
                AddChild(background_right);

                Text left_text = new Text();
                left_text.Value = "-";
                left_text.HorizontalAlignment = HorizontalAlignment.Center;
                left_text.VerticalAlignment = VerticalAlignment.Center;
                left_text.SetFont(Globals.Font, Globals.FontSizeLarge);
                background_left.AddChild(left_text);

                Text right_text = new Text();
                right_text.Value = "+";
                right_text.HorizontalAlignment = HorizontalAlignment.Center;
                right_text.VerticalAlignment = VerticalAlignment.Center;
                right_text.SetFont(Globals.Font, Globals.FontSizeLarge);
                background_right.AddChild(right_text);

                background_left.SubscribeToHoverBegin(args =>
                {
                    background_left.SetColor(Color.Yellow);
                });
                // A press counts when the hover ends. The value is stepped first and the new value
                // is passed on; nothing is reported at the limit.
                background_left.SubscribeToHoverEnd(args =>
                {
                    background_left.SetColor(Color.Black);
                    if (value > min)
                    {
                        value_changed(--value);
                    }
                });

                background_right.SubscribeToHoverBegin(args =>
                {
                    background_right.SetColor(Color.Yellow);
                });
                background_right.SubscribeToHoverEnd(args =>
                {
                    background_right.SetColor(Color.Black);
                    if (value < max)
                    {
                        value_changed(++value);
                    }
                });
            }

            /// <summary>
            /// Width 120 gives two 58 px halves, the right one starting at x 64, leaving a 6 px
            /// gap.
            /// </summary>
            public void SetSize(int width, int height)
            {
                base.SetSize(width, height);
                background_left.SetSize(width / 2 - 2, height);
                background_right.SetSize(width / 2 - 2, height);
                background_right.SetPosition(width / 2 + 4, 0);
            }

            /// <summary>
            /// Replaces any earlier handler rather than adding to it.
            /// </summary>
            public void SubscribeToValueChanged(Action<int> action)
            {
                value_changed = action;
            }
        }
    }
}
