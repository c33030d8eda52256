/*
 * A start screen that searches for devices and then lists the nodes it finds, plus a reusable
 * modal message box. On construction and on reset() the page hides its list and vehicle button,
 * shows a waiting box and starts a cancellable three-second delay. When the delay ends it reveals
 * the list. If no dongle is known yet, it offers Preview or Recovery mode through the message box.
 * Either way it then subscribes to node changes so the list is rebuilt whenever nodes change.
 * MessageBox passes the label of the pressed button to the caller's callback, so callers branch on
 * label strings.
 */
using System;
using System.Threading.Tasks;

using Urho;
using Urho.Gui;

using Xamarin.Forms;

using System.Timers;
using System.Xml.Serialization; 


using Color = Urho.Color;
using Application = Urho.Application;
using ListView = Urho.Gui.ListView;
using Button = Urho.Gui.Button;

namespace BrariNix
{
    class MainPage : PageControllerPage
    {
        Sprite logo;

        VehicleSelectButton button_vehicle_select;

        ListView listview;

        Text text_config_mode;

        EvtaLixStyledButton button_settings;
        EvtaLixStyledButton button_about;

        bool timeoutelapsed = false;

        /// <summary>
        /// Token for the pending DisplayAfter delay. Dispose cancels it so the delay ends with
        /// TaskCanceledException rather than revealing the list on a disposed page. reset()
        /// replaces it with a new token.
        /// </summary>
        System.Threading.CancellationTokenSource cts;

        public MainPage()
        {
            logo = new Sprite();
            logo.Texture = Globals.App.ResourceCache.GetTexture2D("Textures/evtalix_logo.png");
            AddChild(logo);

            button_vehicle_select = new VehicleSelectButton();
            // Stays hidden until redrawlist finds at least one node in DataController.NodeList.
            button_vehicle_select.Visible = false;
            AddChild(button_vehicle_select);
            // The vehicle selection page is pushed through Xamarin.Forms navigation, so the push
            // is marshalled onto the Forms main thread from the Urho release handler.
            button_vehicle_select.SubscribeToReleased(args =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Globals.Navigation.PushAsync(new VehicleSelectionPage());
                });
            });

            listview = new ListView();
            listview.Multiselect = false;
            // A transparent scroll panel lets the page background show behind the gauge rows.
            listview.ScrollPanel.SetColor(Color.Transparent);
            listview.Visible = false;
            AddChild(listview);

            text_config_mode = new Text();
            text_config_mode.SetFont(Globals.Font, Globals.FontSizeSmall);
            text_config_mode.SetColor(Color.White);
            text_config_mode.Wordwrap = true;
            text_config_mode.TextAlignment = HorizontalAlignment.Center;
            text_config_mode.HorizontalAlignment = HorizontalAlignment.Center;
            text_config_mode.Value = "All gauges should now be in configuration mode. Exit this app to return to normal operation.";
            text_config_mode.Visible = false;
            AddChild(text_config_mode);

            button_settings = new EvtaLixStyledButton();
            button_settings.SetText(Lang.STR_SETTINGS);
            AddChild(button_settings);

            button_about = new EvtaLixStyledButton();
            button_about.SetText(Lang.STR_ABOUT);
            AddChild(button_about);

            button_settings.SubscribeToReleased(args =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Globals.Navigation.PushAsync(new SettingsPage());
                });
            });

            button_about.SubscribeToReleased(args =>
            {
                // About is a page-controller page, so it is pushed directly without the Forms
                // thread marshal used for Settings.
                Globals.PageController.PushPage(new AboutPage());
            });

            cts = new System.Threading.CancellationTokenSource();

            // The waiting box stays up until DisplayAfter hides it. DisplayAfter is not awaited,
            // so the constructor returns at once.
            Globals.WaitingBox.Show(Lang.STR_SEARCHING_FOR_DEVICES);

            DisplayAfter(cts.Token);
        }

        /// <summary>
        /// Returns the page to its initial searching state, the same as the tail of the
        /// constructor, with a fresh delay and token.
        /// </summary>
        public void reset()
        {
            button_vehicle_select.Visible = false;
            listview.Visible = false;
            text_config_mode.Visible = false;

            Globals.WaitingBox.Show(Lang.STR_SEARCHING_FOR_DEVICES);
            cts = new System.Threading.CancellationTokenSource();
            DisplayAfter(cts.Token);
        }


        /// <summary>
        /// Waits 3000 ms and then reveals the list. A cancelled token throws TaskCanceledException,
        /// which is swallowed, so nothing after the delay runs.
        /// </summary>
        async Task DisplayAfter(System.Threading.CancellationToken ct)
        {
            try
            {
                await Task.Delay(3000, ct);

                timeoutelapsed = true;

                // The continuation after Task.Delay need not be on the Urho thread, so UI changes
                // are posted to it.
                Application.InvokeOnMain(() =>
                {
                    listview.Visible = true;
                    redrawlist();
                });

                Globals.WaitingBox.Hide(Lang.STR_SEARCHING_FOR_DEVICES);

                // A dongle still null after the wait leads to the choice dialog. The callback gets
                // the pressed label, so "Preview Mode" here must match the button text passed in
                // exactly.
                if (DataController.Dongle == null)
                {
                    Globals.MessageBox.Show(
                        "No Devices Found.\n Make sure this device is " +
                        "connected to the TallaBexWiFi_XXXX network " +
                        "or preview vehicle compatibility.", "Preview Mode", "Recovery Mode",
                        _choice =>
                        {
                            if (_choice == "Preview Mode")
                            {
                                // With Pid_Preview_Mode set, GaugeListItemSelected later routes
                                // every tapped item to PidSelectionPage.
                                DataController.DemoMode = true;
                                Globals.Pid_Preview_Mode = true;
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    Globals.Navigation.PushAsync(new VehicleSelectionPage());
                                });
                                redrawlist();
                            }
                            else
                            {
                                // Any label other than "Preview Mode" (that is, "Recovery Mode")
                                // takes this branch. It selects a dongle-type node built from
                                // literal values and opens the firmware update page.
                                DataController.SelectedNode = new NodeData(NODE_TYPE.OBDII_DONGLE, new byte[] { 0, 0, 0, 0, 0, 0 }, "9110");
                                Globals.PageController.PushPage(new FirmwareUpdatePage());
                            }
                        });
                }

                // Runs whether or not a dongle was found, so a later node change can close the
                // no-devices dialog.
                ConnectToDataController();
            }
            catch (TaskCanceledException) { /* do nothing */ }
        }

        /// <summary>
        /// Makes the node-change handler close the message box at most once per
        /// ConnectToDataController call.
        /// </summary>
        bool haveHiddenNodevicesfoundmessage = false;

        /// <summary>
        /// Resets the once-only flag and registers a handler. On each node change the handler hides
        /// the message box the first time a dongle is present, then rebuilds the list. It uses
        /// _Hide, which sets visibility without posting to the main thread.
        /// </summary>
        public void ConnectToDataController()
        {
            haveHiddenNodevicesfoundmessage = false;
            DataController.SubscribeToNodeChange((nodedata) =>
            {
                if(DataController.Dongle != null && !haveHiddenNodevicesfoundmessage)
                {
                    haveHiddenNodevicesfoundmessage = true;
                    Globals.MessageBox._Hide();
                }

                redrawlist();
            });
        }

        /// <summary>
        /// Cancelling before base disposal stops a pending DisplayAfter from touching released
        /// elements.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            cts.Cancel();
            base.Dispose(disposing);
        }

        public override void redraw()
        {
            // Height is 19% of the screen height, and width is that height divided by the texture
            // height, times 862. For example, a 1000 px screen and a 380 px texture give 190 px
            // tall and 431 px wide.
            logo.SetSize((int)((Globals.App.Graphics.Height * .19/ logo.Texture.Height) * 862), (int)(Globals.App.Graphics.Height * .19));
            // Centred horizontally on the screen, 1% of the page height from the top.
            logo.SetPosition((int)((Globals.App.Graphics.Width - logo.Width) / 2), (int)(this.Height * .01));

            redrawlist();

            // Settings fills the left 49.9% and About starts at 50.1%, leaving a thin gap, both in
            // the bottom 8% band starting at 92%.
            button_settings.SetSize((int)(this.Width * .499), (int)(this.Height * .08));
            button_settings.SetPosition(0, (int)(this.Height * .92));

            button_about.SetSize((int)(this.Width * .500), (int)(this.Height * .08));
            button_about.SetPosition((int)(this.Width * .501), (int)(this.Height * .92));
        }

        /// <summary>
        /// Clears all list rows, lays out the vehicle button, list and note for the current
        /// orientation, then adds one GaugeListItem per node. It is called from redraw,
        /// DisplayAfter, the node-change handler and the preview choice, so it must stay safe to
        /// repeat.
        /// </summary>
        private void redrawlist()
        {
            int itemheight = 0;
            int spacing = 5;

            listview.ContentElement.RemoveAllChildren();

            if (Globals.Orientation == Orientation.Portrait)
            {
                button_vehicle_select.SetSize((int)(Globals.App.Graphics.Width * .95), (int)(Globals.App.Graphics.Height * .08));
                button_vehicle_select.SetPosition((int)(Globals.App.Graphics.Width * .025), (int)(Globals.App.Graphics.Height * .18));

                listview.SetSize((int)(Globals.App.Graphics.Width * .95), (int)(Globals.App.Graphics.Height * .59));
                listview.SetPosition((int)(Globals.App.Graphics.Width * .025), (int)(Globals.App.Graphics.Height * .27));

                // Portrait fits four rows. A list 590 px tall gives itemheight 147 - 5 = 142, so
                // the pitch is 147 and four rows take 588 px.
                itemheight = ((listview.Height / 4) - spacing);
                text_config_mode.SetPosition(0, listview.Position.Y + listview.Height);
                text_config_mode.SetFont(Globals.Font, Globals.FontSizeSmall);
                text_config_mode.SetSize(listview.Width, (int)(this.Height * .04));
            }
            else
            {
                button_vehicle_select.SetSize((int)(Globals.App.Graphics.Width * .75), (int)(Globals.App.Graphics.Height * .08));
                button_vehicle_select.SetPosition((int)(Globals.App.Graphics.Width * .125), (int)(Globals.App.Graphics.Height * .18));

                   listview.SetSize((int)(Globals.App.Graphics.Width * .75), (int)(Globals.App.Graphics.Height * .60));
                    listview.SetPosition((int)(Globals.App.Graphics.Width * .125), (int)(Globals.App.Graphics.Height * .27));
                    // Landscape uses a third of the height with no spacing subtracted. A 600 px
                    // list gives 200 px rows and a 205 px pitch, so three rows take 615 px.
                    itemheight = ((listview.Height / 3));
   

                text_config_mode.SetPosition(0, listview.Position.Y + listview.Height);
                text_config_mode.SetFont(Globals.Font, Globals.FontSizeSmall);
                text_config_mode.SetSize(this.Width, (int)(this.Height * .03));
            }


            // Nothing here hides these again when the node list becomes empty. Only reset() hides
            // them.
            if (DataController.NodeList.Count > 0)
            {
                text_config_mode.Visible = true;
                button_vehicle_select.Visible = true;
                button_vehicle_select.SetText(VehicleSelectionData.getSelectedVehicleString());
            }

            int i = 0;
            for (; i < DataController.NodeList.Count; i++)
            {
                // Each row is built at the list's width and the orientation's item height, for the
                // node at index i.
                GaugeListItem listItem = new GaugeListItem(listview.Width, itemheight, DataController.NodeList[i]);

                // Rows are stacked by pitch: with itemheight 142, row 2 sits at y = (142 + 5) × 2
                // = 294.
                listItem.SetPosition(0, ((itemheight + spacing) * i));
                listview.AddItem(listItem);
                // listItem is declared inside the loop body, so each handler captures its own row.
                listItem.SubscribeToReleased(() =>
                {
                    GaugeListItemSelected(listItem);
                });
            }

            // After the loop i equals the node count, so the scrollable content is pitch × count
            // tall, or 0 when there are no nodes.
            listview.ContentElement.SetSize(listview.Width, ((itemheight + spacing) * i));
        }

        /// <summary>
        /// Routing order: preview mode wins over everything, then dongle-type nodes get the dongle
        /// config page, and all other nodes get the config choice page.
        /// </summary>
        private void GaugeListItemSelected(GaugeListItem listItem)
        {
            DataController.SelectedNode = listItem.nodedata;

            if (Globals.Pid_Preview_Mode)
            {
                Globals.PageController.PushPage(new PidSelectionPage());
                return;
            }

            if (DataController.SelectedNode.type == NODE_TYPE.OBDII_DONGLE)
            {
                Globals.PageController.PushPage(new DongleConfigPage());
                return;
            }

            Globals.PageController.PushPage(new ConfigChoicePage());
        }

        /// <summary>
        /// Rounded, translucent button showing the selected vehicle. Hovering swaps it to black
        /// text on yellow.
        /// </summary>
        class VehicleSelectButton : Button
        {
            public Text text;
            public BorderImage background;

            public VehicleSelectButton()
            {
                SetColor(Color.Transparent);

                background = new BorderImage();
                background.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
                // The 20×20 source region with 9 px borders lets the rounded corners keep their
                // size while the middle stretches.
                background.ImageRect = new IntRect(0, 0, 20, 20);
                background.Border = new IntRect(9, 9, 9, 9);
                background.SetColor(Urho.Color.Black);
                background.Opacity = .75f;
                AddChild(background);

                text = new Text();
                text.HorizontalAlignment = HorizontalAlignment.Center;
                text.VerticalAlignment = VerticalAlignment.Center;
                text.SetColor(Color.White);
                text.SetFont(Globals.Font, Globals.FontSizeMedium);
                text.Value = "";
                AddChild(text);

                this.Opacity = .75f;

                SubscribeToHoverBegin((args) =>
                {
                    setColorsSelected();
                });

                SubscribeToHoverEnd((args) =>
                {
                    setColorsUnselected();
                });
            }

            /// <summary>
            /// The text is sized to the button's current size, so the layout is only right when
            /// called after the button has been sized.
            /// </summary>
            public void SetText(string text)
            {
                this.text.SetSize(this.Width, this.Height);
                this.text.Value = text;
            }

            /// <summary>
            /// Resizes the background and reapplies the text at the large font so the text fills
            /// the new size. A width of 0 makes the button size itself to the text width plus 20
            /// px.
            /// </summary>
            public void SetSize(int width, int height)
            {
                base.SetSize(width, height);

                background.SetSize(width, height);

                SetText(this.text == null ? "" : this.text.Value);

                text.SetFont(Globals.Font, Globals.FontSizeLarge);
                SetText(this.text == null ? "" : this.text.Value);
                if (width == 0)
                {
                    base.SetSize(this.text.Width + 20, height);
                }

                // Resetting colours here keeps a hover highlight from persisting across relayouts.
                setColorsUnselected();
            }

            //dark text box colors
            private void setColorsUnselected()
            {
                background.SetColor(Color.Black);
                text.SetColor(Color.White);
            }
            //yellow button colors while hovered
            private void setColorsSelected()
            {
                background.SetColor(Color.Yellow);
                text.SetColor(Color.Black);
            }
        }


        public override void OnKey(int key, int buttons, int qualifiers)
        {
            base.OnKey(key, buttons, qualifiers);
        }

        /// <summary>
        /// The back button is ignored on this page.
        /// </summary>
        public override void onBackButtonPressed()
        {
        }
    }

    /// <summary>
    /// Full-screen modal dialog with a message and one or two labelled buttons. It stays hidden
    /// until Show is called.
    /// </summary>
    public class MessageBox : PageControllerPage
    {
        private Sprite screenCover;
        private BorderImage box;
        private Urho.Gui.Text messagetext;

        private EvtaLixStyledButton button1;
        private EvtaLixStyledButton button2;

        /// <summary>
        /// Set by Show. It receives the label text of whichever button was released.
        /// </summary>
        private Action<string> actiontocall;


        public MessageBox()
        {
            // A half-opaque black cover over the whole page dims whatever is behind the dialog.
            screenCover = new Sprite();
            screenCover.Enabled = true;
            screenCover.SetColor(Color.Black);
            screenCover.Opacity = .5f;

            AddChild(screenCover);

            box = new BorderImage();
            box.Enabled = true;
            box.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
            box.ImageRect = new IntRect(0, 0, 20, 20);
            box.Border = new IntRect(9, 9, 9, 9);
            box.SetColor(Urho.Color.Gray);

            AddChild(box);

            messagetext = new Urho.Gui.Text();

            messagetext.TextAlignment = HorizontalAlignment.Center;
            messagetext.HorizontalAlignment = HorizontalAlignment.Center;
            messagetext.VerticalAlignment = VerticalAlignment.Center;

            messagetext.SetColor(Urho.Color.White);

            messagetext.SetFont(Globals.Font, Globals.FontSizeMedium);

            messagetext.Wordwrap = true;

            box.AddChild(messagetext);

            button1 = new EvtaLixStyledButton();
            box.AddChild(button1);

            button2 = new EvtaLixStyledButton();
            box.AddChild(button2);


            // Each button requests Hide before calling back, and passes its own label so the
            // caller can tell which was chosen.
            button1.SubscribeToReleased((args) =>
            {
                Hide();
                if (actiontocall != null)
                {
                    actiontocall(button1.text.Value);
                }
            });

            button2.SubscribeToReleased((args) =>
            {
                Hide();
                if (actiontocall != null)
                {
                    actiontocall(button2.text.Value);
                }
            });

            this.Visible = false;
        }

        public override void redraw()
        {
            screenCover.SetPosition(0, 0);
            screenCover.SetSize(Width, Height);

            // The box is 90% wide and 40% tall and centred, with text in its top 85% and buttons
            // in the bottom 15%.
            box.SetSize((int)(Width * .9f), (int)(Height * .4f));
            box.SetPosition((int)((Width - box.Width) / 2), (int)((Height - box.Height) / 2));

            messagetext.SetSize(box.Width, (int)(box.Height * .85f));
            messagetext.SetFont(Globals.Font, Globals.FontSizeMedium);


            // An empty second label means one centred button spanning 25% to 75%. Otherwise there
            // are two 40% buttons. In a 900 px box they are 360 px wide at x = 59 and x = 479.
            if (button2.text.Value.Length == 0)
            {
                button1.SetSize((int)(box.Width * .5f), (int)(box.Height * .15f));
                button1.SetPosition((int)(box.Width * .25f), (int)(box.Height * .85f));

                button2.Visible = false;
            }
            else
            {
                button1.SetSize((int)(box.Width * .4f), (int)(box.Height * .15f));
                button1.SetPosition((int)(box.Width * .0666f), (int)(box.Height * .85f));

                button2.SetSize((int)(box.Width * .4f), (int)(box.Height * .15f));
                button2.SetPosition((int)(box.Width * .5333f), (int)(box.Height * .85f));

                button2.Visible = true;
            }
        }

        /// <summary>
        /// Runs on the Urho main thread. The callback and labels are set before redraw because
        /// redraw chooses the one- or two-button layout from button2's label. Passing "" for
        /// button2 gives a single button.
        /// </summary>
        public void Show(string text, string button1, string button2, Action<string> action)
        {
            Application.InvokeOnMain(() =>
            {
                actiontocall = action;
                messagetext.Value = text;
                this.button1.SetText(button1);
                this.button2.SetText(button2);
                redraw();
                this.Visible = true;
            });
        }
        /// <summary>
        /// Hides immediately on the calling thread, unlike Hide, which posts to the main thread.
        /// </summary>
        public void _Hide()
        {
            this.Visible = false;
        }
        public void Hide()
        {
            Application.InvokeOnMain(() =>
            {
                this.Visible = false;
            });
        }

        /// <summary>
        /// The back button does not dismiss the dialog. Only its buttons close it.
        /// </summary>
        public override void onBackButtonPressed()
        {
        }
    }
}
