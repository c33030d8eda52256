/*
 * Abstract Urho UI element whose subclasses must implement redraw and back-button handling.
 */
using Urho;

namespace BrariNix
{
    public abstract class PageControllerPage : Urho.Gui.UIElement
    {
        public abstract void redraw();

        public abstract void onBackButtonPressed();
    }

}
