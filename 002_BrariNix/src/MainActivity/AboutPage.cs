/*
 * Shows an about screen with a logo, version and build text, and a debug text that starts hidden,
 * all above a back button and an unlabelled second button. The constructor only creates the
 * elements and wires their events, and redraw sizes and places them from the screen and page size.
 * A press on the logo or on the unlabelled button stamps one shared timestamp. Holding the
 * unlabelled button for more than a second sets Globals.DebuggingLevel to 1. After that, holding
 * the logo for more than a second shows the debug text, and a static flag keeps it shown for later
 * instances of the page.
 */
using System;
using Urho.Gui;

namespace BrariNix
{
    class AboutPage : PageControllerPage
    {
        Button logo;
        ScrollView scrollview;
        Text text_version;
        Text debugtext;
        EvtaLixStyledButton button_back;
        EvtaLixStyledButton button_debug;

        /// <summary>
        /// System time stamped on a press of either the logo or the debug button. Both share this
        /// one field, so each release measures against the most recent press.
        /// </summary>
        uint buttonHoldTime;
        /// <summary>
        /// Static, so the reveal outlives this page instance and is applied again by the
        /// constructor of any later instance; nothing in this class resets it.
        /// </summary>
        static bool debugOutputOn;

        public AboutPage ()
        {
            logo = new Button();
            logo.Texture = Globals.App.ResourceCache.GetTexture2D("Textures/evtalix_logo.png", true);
            AddChild (logo);

            scrollview = new ScrollView ();
            scrollview.ContentElement = new UIElement ();
            scrollview.ScrollPanel.SetColor (Urho.Color.Transparent);
            scrollview.AutoDisableChildren = false;
            AddChild (scrollview);

            text_version = new Text ();
            text_version.SetColor (Urho.Color.White);
            text_version.TextAlignment = HorizontalAlignment.Center;
            text_version.HorizontalAlignment = HorizontalAlignment.Center;
            text_version.Value = "App Version: " + Globals.AppVersion + "\nBuild: " + Globals.BuildNumber;
            scrollview.ContentElement.AddChild(text_version);

            debugtext = new Text();
            // Reads text_version's position as it stands during construction. Redraw later moves
            // text_version but never moves debugtext.
            debugtext.SetPosition(0, text_version.Position.Y + Globals.FontSizeSmall * 2);
            debugtext.SetFont(Globals.Font, Globals.FontSizeSmall);
            debugtext.SetColor(Urho.Color.White);
            debugtext.TextAlignment = HorizontalAlignment.Left;
            debugtext.HorizontalAlignment = HorizontalAlignment.Left;
            // The debug text is read once, at construction. Redraw does not refresh it, so a newly
            // built page is needed to see newer output.
            debugtext.Value = DebugOutput.GetDebugText();
            debugtext.Visible = false;
            scrollview.ContentElement.AddChild(debugtext);

            button_back = new EvtaLixStyledButton();
            button_back.SetText(Lang.STR_BACK);
            AddChild(button_back);

            button_debug = new EvtaLixStyledButton();
            // Left blank on purpose, because only a long press on this button matters.
            button_debug.SetText("");
            AddChild(button_debug);

            button_back.Released += (ReleasedEventArgs args) =>
            {
                exit_page_request();
            };

            button_debug.Pressed += (PressedEventArgs args) =>
            {
                buttonHoldTime = Urho.Time.SystemTime;
            };

            button_debug.Released += (ReleasedEventArgs args) =>
            {
                // Holds above one second count, but exactly one second does not. Example: pressed
                // at 5000, released at 6200, gives 1200, which is more than 1000, so the debugging
                // level is set to 1.
                if (Urho.Time.SystemTime - buttonHoldTime > 1000)
                {
                    Globals.DebuggingLevel = 1;
                }
            };
            logo.Pressed += (PressedEventArgs args) =>
            {
                buttonHoldTime = Urho.Time.SystemTime;
            };

            logo.Released += (ReleasedEventArgs args) =>
            {
                // The logo gesture only works once DebuggingLevel is already at least 1. So the
                // long press on the debug button has to come first.
                if (Globals.DebuggingLevel >= 1 && (Urho.Time.SystemTime - buttonHoldTime > 1000))
                {
                    debugOutputOn = true;
                    debugtext.Visible = true;
                }
            };
            // Restores a reveal made on an earlier instance of the page.
            if (debugOutputOn)
            {
                debugtext.Visible = true;
            }
        }

        public override void redraw()
        {
            // The logo height is 19% of the screen height, and the width uses the same factor on
            // the texture: for a screen 1000 tall, the height is 190 and the width is 190 /
            // texture height × 862.
            logo.SetSize((int)(Globals.App.Graphics.Height * .19 / logo.Texture.Height * 862), (int)(Globals.App.Graphics.Height * .19));
            logo.SetPosition((Globals.App.Graphics.Width - logo.Width) / 2, (int)(this.Height * .01));
            // Reads scrollview's position and height before they are set further down in this
            // method. It therefore uses whatever values they held before this call.
            text_version.SetPosition(0, scrollview.Position.Y + scrollview.Height);
            text_version.SetFont(Globals.Font, Globals.FontSizeSmall);
            text_version.SetSize(this.Width, (int)(this.Height * .03));

            // The two buttons share the bottom 8% of the page. Back spans 0–49.9% of the width and
            // debug spans 50.1–100.1%, leaving a small gap between them.
            button_back.SetSize((int)(this.Width * .499), (int)(this.Height * .08));
            button_back.SetPosition(0, (int)(this.Height * .92));

            button_debug.SetSize((int)(this.Width * .5), (int)(this.Height * .08));
            button_debug.SetPosition((int)(this.Width * .501), (int)(this.Height * .92));

            // Fills the space between the logo and the buttons. This relies on logo.Height, which
            // was set earlier in this same call.
            scrollview.SetSize(this.Width, this.Height - logo.Height - button_back.Height);
            scrollview.SetPosition(0, logo.Height);
            scrollview.ContentElement.SetSize(scrollview.Width, scrollview.Height);

            // Only the on-screen back button is gated by the firmware update. onBackButtonPressed
            // calls exit_page_request directly.
            if (GaugeFirmwareUpdate.InProgress)
            {
                button_back.Disable();
            }
            else
            {
                button_back.Enable();
            }
        }

        public override void onBackButtonPressed()
        {
            exit_page_request();
        }

        void exit_page_request()
        {
            // Leaving always means popping this page off the page controller's stack.
            Globals.PageController.PopPage();
        }
    }
}
