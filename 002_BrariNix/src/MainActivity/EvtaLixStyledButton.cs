/*
 * A Urho GUI button with a centered text label whose background and text colors swap between a
 * normal pair and a selected pair while the pointer hovers over it. Enable and Disable install a
 * whole new set of both pairs, and SetSize can size the button to fit its label.
 */
using Urho.Gui;
using File_IO;

namespace BrariNix
{
    public class EvtaLixStyledButton : Button
    {
        public Text text;
        public Urho.Color color_background;
        public Urho.Color color_text;
        public Urho.Color color_selected_background;
        public Urho.Color color_selected_text;

        public EvtaLixStyledButton ()
        {
            text = new Text ();
            text.HorizontalAlignment = HorizontalAlignment.Center;
            text.VerticalAlignment = VerticalAlignment.Center;
            text.SetColor(Urho.Color.White);
            text.SetFont(Globals.Font, Globals.FontSizeLarge);
            text.Value = "";
            AddChild(text);

			color_background = Globals.DarkBlue;
			color_text = Urho.Color.White;

			color_selected_background = Globals.AM_Yellow;
			color_selected_text = Urho.Color.Black;

            Opacity = 0.75f;


            HoverBegin += (HoverBeginEventArgs args) =>
            {
                setColorsSelected();
            };


            HoverEnd += (HoverEndEventArgs args) =>
            {
                setColorsUnselected();
            };
        }

        public void SetText (string text)
        {
            this.text.Value = text;
        }

        public void SetSize (int width, int height)
        {
            base.SetSize(width, height);
            // The label value is set again around the font change, and text.Width is read only
            // after that, so the fitted width below is measured with the large font.
            SetText ( text==null? "":text.Value);
            text.SetFont(Globals.Font, Globals.FontSizeLarge);
            SetText(text == null ? "" : text.Value);

            // A width of 0 means fit to the label: a 120-pixel label gives a 140-pixel button at
            // the requested height.
            if (width == 0)
            {
                base.SetSize(text.Width + 20, height);
            }
            setColorsUnselected();
        }

        void setColorsUnselected ()
        {
            SetColor(color_background);
            text.SetColor(color_text);
        }

        void setColorsSelected ()
        {
            SetColor(color_selected_background);
            text.SetColor(color_selected_text);
        }

        public void Enable ()
        {
            Enabled = true;
            color_background = Globals.DarkBlue;
            color_text = Urho.Color.White;

            color_selected_background = Globals.AM_Yellow;
            color_selected_text = Urho.Color.Black;
            setColorsUnselected();
        }

        public void Disable ()
        {
            Enabled = false;
            color_background = Urho.Color.Black;
            color_text = Urho.Color.Gray;

            // The selected colors match the unselected ones here, so the hover handlers still run
            // while the button is disabled but cause no visible change.
            color_selected_background = Urho.Color.Black;
            color_selected_text = Urho.Color.Gray;
            setColorsUnselected();
        }
    }
}
