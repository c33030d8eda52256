/*
 * Shows the selected node's recorded minimum and maximum peaks as two tappable tiles inside a
 * scroll view, below a PageHeader, with Back and Clear buttons along the bottom. Tapping a tile
 * writes that peak into the node's dataValue, sends it through DataController and animates the
 * header gauge to it. Clear asks DataController to clear the peaks and marks the node as cleared,
 * so the tiles show "-". The constructor only creates the children and wires the events; all
 * sizing happens in redraw, which the page controller calls on push, resize and reveal.
 */
using Urho;
using Urho.Gui;

namespace BrariNix
{
	class PeakRecallPage : PageControllerPage
	{
		PageHeader header;
		ScrollView scrollview;
		Button button_min;
		Button button_max;
		BorderImage min_container;
		BorderImage max_container;
		Text min_text;
		Text max_text;
		Text min_text_value;
		Text max_text_value;


		EvtaLixStyledButton button_back;
		EvtaLixStyledButton button_clear;


		public PeakRecallPage() : base()
		{
			header = new PageHeader(0.23, Lang.STR_PEAK_RECALL);
			AddChild(header);


			button_back = new EvtaLixStyledButton();
			button_back.SetText(Lang.STR_BACK);
			AddChild(button_back);


			button_clear = new EvtaLixStyledButton();
			button_clear.SetText(Lang.STR_CLEAR);
			AddChild(button_clear);


			scrollview = new ScrollView();
			scrollview.ContentElement = new UIElement();
			scrollview.ScrollPanel.SetColor(Color.Transparent);
			// Keeps the tile buttons inside the scroll view from being disabled while it is
			// touch-scrolled.
			scrollview.AutoDisableChildren = false;
			AddChild(scrollview);


			// min button
			button_min = new Button();
			button_min.SetColor(Color.Transparent);
			scrollview.ContentElement.AddChild(button_min);

			min_container = new BorderImage();
			min_container.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
			// A 20x20 texture region with 9-pixel borders is scaled as nine slices, so the rounded
			// corners keep their shape at any tile size.
			min_container.ImageRect = new IntRect(0, 0, 20, 20);
			min_container.Border = new IntRect(9, 9, 9, 9); // values at 10 cause lines in corners
			min_container.SetColor(Globals.DarkBlue);
			min_container.Opacity = 0.75f;
			button_min.AddChild(min_container);

			min_text = new Text();
			min_text.Value = "Min";
			min_text.HorizontalAlignment = HorizontalAlignment.Center;
			min_text.VerticalAlignment = VerticalAlignment.Top;
			button_min.AddChild(min_text);

			min_text_value = new Text();
			min_text_value.HorizontalAlignment = HorizontalAlignment.Center;
			min_text_value.VerticalAlignment = VerticalAlignment.Bottom;
			button_min.AddChild(min_text_value);


			// max button
			button_max = new Button();
			button_max.SetColor(Color.Transparent);
			scrollview.ContentElement.AddChild(button_max);

			max_container = new BorderImage();
			max_container.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
			max_container.ImageRect = new IntRect(0, 0, 20, 20);
			max_container.Border = new IntRect(9, 9, 9, 9); // values at 10 cause lines in corners
			max_container.SetColor(Globals.DarkBlue);
			max_container.Opacity = 0.75f;
			button_max.AddChild(max_container);

			max_text = new Text();
			max_text.Value = "Max";
			max_text.HorizontalAlignment = HorizontalAlignment.Center;
			max_text.VerticalAlignment = VerticalAlignment.Top;
			button_max.AddChild(max_text);

			max_text_value = new Text();
			max_text_value.HorizontalAlignment = HorizontalAlignment.Center;
			max_text_value.VerticalAlignment = VerticalAlignment.Bottom;
			button_max.AddChild(max_text_value);


			// Hover is the only highlight: yellow with black text while hovered, back to dark blue
			// with white text when it ends.
			button_min.SubscribeToHoverBegin(args => {
				min_container.SetColor(Globals.AM_Yellow);
				min_text.SetColor(Color.Black);
				min_text_value.SetColor(Color.Black);
			});
			button_max.SubscribeToHoverBegin(args => {
				max_container.SetColor(Globals.AM_Yellow);
				max_text.SetColor(Color.Black);
				max_text_value.SetColor(Color.Black);
			});
			button_min.SubscribeToHoverEnd(args => {
				min_container.SetColor(Globals.DarkBlue);
				min_text.SetColor(Color.White);
				min_text_value.SetColor(Color.White);
			});
			button_max.SubscribeToHoverEnd(args => {
				max_container.SetColor(Globals.DarkBlue);
				max_text.SetColor(Color.White);
				max_text_value.SetColor(Color.White);
			});

			button_min.SubscribeToReleased(args => {
				// dataValue is set before the packet is sent, because sendGaugeDataPacket receives
				// the whole node.
				DataController.SelectedNode.dataValue = DataController.SelectedNode.getPeakRecallMin();
				DataController.sendGaugeDataPacket(DataController.SelectedNode);
				header.gaugeimage.SetValueAnimated(DataController.SelectedNode.getPeakRecallMin());
			});
			button_max.SubscribeToReleased(args => {
				DataController.SelectedNode.dataValue = DataController.SelectedNode.getPeakRecallMax();
				DataController.sendGaugeDataPacket(DataController.SelectedNode);
				header.gaugeimage.SetValueAnimated(DataController.SelectedNode.getPeakRecallMax());
			});


			button_back.SubscribeToReleased(args => {
				Globals.PageController.PopPage();
			});
			button_clear.SubscribeToReleased(args => {
				DataController.clearPeakRecall(DataController.SelectedNode);
				// The flag is set after clearing, so the redraw that follows shows "-" instead of
				// reading the peaks.
				DataController.SelectedNode.peakRecallCleared = true;
				redraw();
			});
		}


		public override void redraw()
		{
			header.redraw();

			// In portrait each tile is just under half the width, side by side. For example, a
			// width of 1080 gives 538-pixel tiles at x = 0 and x = 541. In landscape each tile is
			// a quarter of the width, forming a centred pair; a width of 1920 gives 480-pixel
			// tiles at 478 and 961.
			if (Globals.Orientation == Orientation.Portrait) {
				button_min.SetSize((int)(Width * 0.499), Globals.FontSizeLarge * 4);
				button_min.SetPosition(0, 20);
				button_max.SetSize((int)(Width * 0.499), Globals.FontSizeLarge * 4);
				button_max.SetPosition((int)(Width * 0.501), 20);
			}
			else {
				button_min.SetSize((int)(Width * 0.25), Globals.FontSizeLarge * 4);
				button_min.SetPosition((int)(Width * 0.249), 20);
				button_max.SetSize((int)(Width * 0.25), Globals.FontSizeLarge * 4);
				button_max.SetPosition((int)(Width * 0.501), 20);
			}
			min_container.SetSize(button_min.Width, button_min.Height);
			max_container.SetSize(button_max.Width, button_max.Height);

			min_text.SetFont(Globals.Font, Globals.FontSizeLarge);
			min_text_value.SetFont(Globals.Font, Globals.FontSizeLarge);
			max_text.SetFont(Globals.Font, Globals.FontSizeLarge);
			max_text_value.SetFont(Globals.Font, Globals.FontSizeLarge);

			// While the cleared flag is set, both values show "-" whatever the node would return.
			if(DataController.SelectedNode.peakRecallCleared) {
				min_text_value.Value = "-";
				max_text_value.Value = "-";
			}
			else {
				min_text_value.Value = DataController.SelectedNode.getPeakRecallMin_str();
				max_text_value.Value = DataController.SelectedNode.getPeakRecallMax_str();
			}

			// The bottom 8% of the page is the button strip, split into Back on the left and Clear
			// on the right.
			button_back.SetSize((int)(Width * 0.499), (int)(Height * 0.08));
			button_back.SetPosition(0, (int)(Height * 0.92));

			button_clear.SetSize((int)(Width * 0.5), (int)(Height * 0.08));
			button_clear.SetPosition((int)(Width * 0.501), (int)(Height * 0.92));

			// The scroll view fills the gap between the header and the button strip. For example,
			// a height of 1920 with a 441-pixel header and a 153-pixel button gives 1326.
			scrollview.SetSize(Width, (int)Height - (int)header.Height - button_back.Height);
			scrollview.SetPosition(0, (int)header.Height);
			scrollview.ContentElement.SetSize(scrollview.Width, scrollview.Height);
		}

		public override void onBackButtonPressed()
		{
			// The hardware back button behaves like the on-screen Back button.
			Globals.PageController.PopPage();
		}
	}
}
