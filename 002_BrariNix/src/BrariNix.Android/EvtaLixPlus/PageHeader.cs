/*
 * Draws a translucent header band with a centred title, a square gauge image on the left, and the
 * selected node's description and model/id text to the right of the gauge. The constructor creates
 * the children once. redraw recomputes every size and position from the screen size and the height
 * fraction, and reloads the node's text from DataController.SelectedNode, so it is the step that
 * picks up a resize or a change of node.
 */
using Urho;
using Urho.Gui;

using Xamarin.Forms;

namespace BrariNix
{
	class PageHeader : UIElement
	{
		public GaugeImage gaugeimage;
		Sprite background;
		Text titleText;
		Text descriptionText;
		Text idText;
		/// <summary>
		/// A fraction of the screen height; for example, PeakRecallPage passes 0.23, which gives
		/// 441 pixels on a 1920-pixel-high screen.
		/// </summary>
		double height;

		public PageHeader(double height, string title)
		{
			this.height = height;
			SetColor(Urho.Color.Transparent);

			background = new Sprite();
			background.SetColor(Globals.DarkBlue);
			background.Opacity = 0.5f;
			AddChild(background);

			titleText = new Text();
			titleText.SetFont(Globals.Font, Globals.FontSizeLarge);
			titleText.SetColor(Urho.Color.Yellow);
			titleText.HorizontalAlignment = HorizontalAlignment.Center;
			titleText.VerticalAlignment = VerticalAlignment.Top;
			titleText.Value = title;
			AddChild(titleText);

			gaugeimage = new GaugeImage(DataController.SelectedNode);
			AddChild(gaugeimage);

			descriptionText = new Text();
			descriptionText.SetFont(Globals.Font, Globals.FontSizeMedium);
			descriptionText.SetColor(Urho.Color.White);
			descriptionText.Wordwrap = true;
			AddChild(descriptionText);

			idText = new Text();
			idText.SetFont(Globals.Font, Globals.FontSizeMedium);
			idText.SetColor(Urho.Color.White);
			idText.Wordwrap = true;
			AddChild(idText);
		}

		public void redraw()
		{
			SetSize(Globals.App.Graphics.Width, (int)(Globals.App.Graphics.Height * height));
			background.SetSize(Width, Height);

			// Device.OnPlatform takes its values in iOS, Android, Windows Phone order, so only iOS
			// gets a top padding of 2.5% of the screen height.
			int padding = Device.OnPlatform<int>((int)(Globals.App.Graphics.Height * 0.025), 0, 0);

			titleText.SetSize(Width, (int)(Height * 0.13));
			titleText.SetFont(Globals.Font, Globals.FontSizeLarge);
			titleText.HorizontalAlignment = HorizontalAlignment.Center;
			titleText.VerticalAlignment = VerticalAlignment.Top;
			titleText.SetPosition(0, padding);
			titleText.Value = titleText.Value; // used to recalculate the text placement horizontally

			gaugeimage.SetSize((int)(Height * 0.75), (int)(Height * 0.75));
			// The gauge is 75% of the header height and is centred in the left square of side
			// Height. For example, a header height of 441 gives a 330-pixel gauge offset by 55;
			// the text then starts at x = Height.
			gaugeimage.SetPosition((Height - gaugeimage.Height) / 2, (Height - gaugeimage.Height) / 2 + padding);

			descriptionText.Value = DataController.SelectedNode.Description;
			descriptionText.SetFont(Globals.Font, Globals.FontSizeMedium);
			descriptionText.SetSize(Width - Height, (int)(Height * 0.08));
			descriptionText.Value = DataController.SelectedNode.Description;

			idText.Value = DataController.SelectedNode.ModelAndId;
			idText.SetFont(Globals.Font, Globals.FontSizeMedium);
			idText.SetSize(Width - Height, (int)(Height * 0.08));
			idText.Value = DataController.SelectedNode.ModelAndId;

			// The description and the id line are stacked and centred together vertically in the
			// band, below any padding.
			descriptionText.SetPosition(Height, 
				(Height - descriptionText.Height - idText.Height) / 2 + padding);
			idText.SetPosition(Height, descriptionText.Position.Y + descriptionText.Height);
		}
	}
}
