using System;
using Urho.Gui;

namespace BrariNix
{
    class AboutPage : PageControllerPage
    {
        Button logo;
        ScrollView scrollview;
        Text text_;
        Text debugtext_;
        EvtaLixStyledButton button_back;
        EvtaLixStyledButton button_;

        uint buttonHoldTime;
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

            text_ = new Text ();
            text_.SetColor (Urho.Color.White);
            text_.TextAlignment = HorizontalAlignment.Center;
            text_.HorizontalAlignment = HorizontalAlignment.Center;
            text_.Value = "App Version: " + Globals.AppVersion + "\nBuild: " + Globals.BuildNumber;
            scrollview.ContentElement.AddChild(text_);

            debugtext_ = new Text();
            debugtext_.SetPosition(0, text_.Position.Y + Globals.FontSizeSmall * 2);
            debugtext_.SetFont(Globals.Font, Globals.FontSizeSmall);
            debugtext_.SetColor(Urho.Color.White);
            debugtext_.TextAlignment = HorizontalAlignment.Left;
            debugtext_.HorizontalAlignment = HorizontalAlignment.Left;
            debugtext_.Value = DebugOutput.GetDebugText();
            debugtext_.Visible = false;
            scrollview.ContentElement.AddChild(debugtext_);

            button_back = new EvtaLixStyledButton();
            button_back.SetText(Lang.STR_BACK);
            AddChild(button_back);

            button_ = new EvtaLixStyledButton();
            button_.SetText("");
            AddChild(button_);

            button_back.Released += (ReleasedEventArgs args) =>
            {
                exit_page_request();
            };

            button_.Pressed += (PressedEventArgs args) =>
            {
                buttonHoldTime = Urho.Time.SystemTime;
            };

            button_.Released += (ReleasedEventArgs args) =>
            {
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
                if (Globals.DebuggingLevel >= 1 && (Urho.Time.SystemTime - buttonHoldTime > 1000))
                {
                    debugOutputOn = true;
                    debugtext_.Visible = true;
                }
            };
            if (debugOutputOn)
            {
                debugtext_.Visible = true;
            }
        }

        public override void redraw()
        {
            logo.SetSize((int)(Globals.App.Graphics.Height * .19 / logo.Texture.Height * 862), (int)(Globals.App.Graphics.Height * .19));
            logo.SetPosition((Globals.App.Graphics.Width - logo.Width) / 2, (int)(this.Height * .01));
            text_.SetPosition(0, scrollview.Position.Y + scrollview.Height);
            text_.SetFont(Globals.Font, Globals.FontSizeSmall);
            text_.SetSize(this.Width, (int)(this.Height * .03));

            button_back.SetSize((int)(this.Width * .499), (int)(this.Height * .08));
            button_back.SetPosition(0, (int)(this.Height * .92));

            button_.SetSize((int)(this.Width * .5), (int)(this.Height * .08));
            button_.SetPosition((int)(this.Width * .501), (int)(this.Height * .92));

            scrollview.SetSize(this.Width, this.Height - logo.Height - button_back.Height);
            scrollview.SetPosition(0, logo.Height);
            scrollview.ContentElement.SetSize(scrollview.Width, scrollview.Height);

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
            Globals.PageController.PopPage();
        }
    }
}
