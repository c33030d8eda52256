/*
 * Shows a backlight settings page on which the user picks a gauge color from a hexagon palette, a
 * brightness from 0 to 100 with a drag slider and, optionally, a dimming mode from a pop-up list.
 * The picker, slider and combo box callbacks write the shared fields _selected_color, _brightness
 * and _dimming_mode and refresh the header gauge image. A background loop reads those same fields
 * every quarter second and sends them to the device as a live preview. OK and the back button pass
 * the current values to the caller's callback and pop the page, while Revert restores the values
 * given to the constructor. redraw lays everything out for portrait or landscape, and the three
 * nested classes provide the combo box, slider and palette.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Urho;
using Urho.Gui;

namespace BrariNix
{
    class BacklightPage : PageControllerPage
    {
		private PageHeader header;

		private ScrollView scrollview;
		private ListItem dimmingModeListItem;
		private MyComboBox dimmingModeComboBox;

		private Text slidertext;
		private Sprite ColorChooserBackground1;
		private Sprite ColorChooserBackground2;

		private MySlider slider;
		private HexagonColorPicker colorpicker;

		private EvtaLixStyledButton button_ok;
		private EvtaLixStyledButton button_revert;

		/// <summary>
		/// Set by the picker and slider callbacks but never read in this class.
		/// </summary>
		bool b_values_changed = false;
		private Action<Color, int, byte> ok_action_dim;
		private Action<Color, int> ok_action;

		/// <summary>
		/// Preview packet built from the selected node; only its brightness, color and dimming mode
		/// are overwritten by SendGaugeDataTask.
		/// </summary>
		NodeData NodeDataDisplay;
		bool b_has_dimming_mode;

		public Color _selected_color;
		int _brightness;
		byte _dimming_mode;

		/// <summary>
		/// Values captured at construction and restored by the Revert button.
		/// </summary>
		Color revert_color;
		int revert_brightness;
		byte revert_dimming_mode;

		/// <summary>
		/// The setter also moves the slider knob and rewrites the label, so it needs slider and
		/// slidertext to exist already; user drags bypass it and write _brightness directly.
		/// </summary>
		public int brightness
		{
			get => _brightness;
			set
			{
				_brightness = value;
				slider.SetValue(value);
				updateSliderText();
			}
		}
        #region con/de-structors

        /// <summary>
        /// The chained constructor sets b_has_dimming_mode to true and leaves ok_action_dim null,
        /// so this body runs afterwards to hide the dimming row and make OK fall through to the
        /// two-argument callback.
        /// </summary>
        public BacklightPage(Color SelectedColor, int Brightness, Action<Color, int> OK_action = null) : this(SelectedColor, Brightness, DIMMING_MODE.APP, null) {
			b_has_dimming_mode = false;
			ok_action = OK_action;
        }

		public BacklightPage(Color SelectedColor, int Brightness, byte DimmingMode, Action<Color, int, byte> OK_action = null)
		{
			b_has_dimming_mode = true;
			NodeDataDisplay = new NodeData(DataController.SelectedNode);

			header = new PageHeader(0.23, Lang.STR_BACKLIGHT);
			AddChild(header);

			scrollview = new ScrollView();
			scrollview.ContentElement = new UIElement();
			scrollview.ScrollPanel.SetColor(Color.Transparent);
			AddChild(scrollview);

			ColorChooserBackground1 = new Sprite();
			ColorChooserBackground1.SetColor(Color.Black);
			ColorChooserBackground1.Opacity = 0.5f;
			scrollview.ContentElement.AddChild(ColorChooserBackground1);

			ColorChooserBackground2 = new Sprite();
			ColorChooserBackground2.SetColor(Color.Black);
			ColorChooserBackground2.Opacity = 0.5f;
			scrollview.ContentElement.AddChild(ColorChooserBackground2);

			slidertext = new Text();
			scrollview.ContentElement.AddChild(slidertext);

			// The palette is sized to 70% of the screen width for portrait; SetLandscape replaces
			// that size with its own.
			colorpicker = new HexagonColorPicker((int)(Globals.App.Graphics.Width * 0.7));
			colorpicker.ColorSelectionChanged = (Color color) =>
			{
				b_values_changed = true;
				_selected_color = color;
				updateColorAndBrightnessDisplay();
			};
			scrollview.ContentElement.AddChild(colorpicker);



			slider = new MySlider();
			slider.ValueUpdated = (int value) => 
			{
				b_values_changed = true;
				_brightness = value;
				updateColorAndBrightnessDisplay();
			};
			scrollview.ContentElement.AddChild(slider);

			dimmingModeListItem = new ListItem(Width, 0, 0, "Dimming Mode: ", false);
			scrollview.ContentElement.AddChild(dimmingModeListItem);
			dimmingModeListItem.Enabled = false;

			dimmingModeComboBox = new MyComboBox();
			// Keys are the DIMMING_MODE values; the selection handler casts the chosen key back to
			// a byte for _dimming_mode.
			dimmingModeComboBox.items = new Dictionary<int, String>()
			{
				{ DIMMING_MODE.APP, "Brightness Setting Only" },
				{ DIMMING_MODE.WIRE, "Dimming Wire Only" },
				{ DIMMING_MODE.ADDITIVE, "Brightness & Dimming Wire" },
				{ DIMMING_MODE.LOWER_VAL, "Lower of Brightness & Dimming Wire" },
				{ DIMMING_MODE.GREATER_VAL, "Greater of Brightness & Dimming Wire" },
			};
			// items must be assigned before this, because the SelectedItem setter looks the key up
			// in items to set the shown text.
			dimmingModeComboBox.SelectedItem = DimmingMode;
			dimmingModeComboBox.SubscribeToSelected(() =>
			{
				_dimming_mode = (byte)dimmingModeComboBox.SelectedItem;
			});
			dimmingModeListItem.AddChild(dimmingModeComboBox);


			button_ok = new EvtaLixStyledButton();
			button_ok.SetText(Lang.STR_OK);
			AddChild(button_ok);

			button_revert = new EvtaLixStyledButton();
			button_revert.SetText(Lang.STR_REVERT);
			AddChild(button_revert);

			ok_action_dim = OK_action;
			// The three-argument callback wins if present; otherwise the two-argument one from the
			// short constructor is used; with neither, the page just closes.
			button_ok.SubscribeToReleased((args) =>
			{
				if (ok_action_dim != null)
				{
					ok_action_dim(_selected_color, _brightness, _dimming_mode);
				}
				else if (ok_action != null)
				{
					ok_action(_selected_color, _brightness);
				}
				Globals.PageController.PopPage();
			});
			button_revert.SubscribeToReleased((args) =>
			{
				_selected_color = revert_color;
				brightness = revert_brightness;
				_dimming_mode = revert_dimming_mode;
				dimmingModeComboBox.SelectedItem = _dimming_mode;
				colorpicker.SetSelectedColor(_selected_color);
				updateColorAndBrightnessDisplay();
			});


			// Initial values are stored only after every control exists, because the brightness
			// setter touches the slider and its label.
			brightness = Brightness;
			revert_brightness = Brightness;
			_dimming_mode = DimmingMode;
			revert_dimming_mode = DimmingMode;
			_selected_color = SelectedColor;
			revert_color = SelectedColor;
			redraw();


			// The loop runs until Dispose cancels this source, and the loop disposes the source
			// itself once it exits.
			cts = new CancellationTokenSource();
			_ = SendGaugeDataTask(cts.Token);  //don't await this.  we want it to stop ASAP when we destruct
		}

        #endregion

        #region private methods

		/// <summary>
		/// Reads brightness through the property, which returns _brightness, while the label reads
		/// slider.value; both hold the same number after a drag or a revert.
		/// </summary>
		void updateColorAndBrightnessDisplay()
		{
			updateSliderText();
			header.gaugeimage.SetGaugeColor(_selected_color, brightness);
		}
		#endregion
		#region public methods

		public void updateSliderText()
		{
			slidertext.Value = Lang.STR_BRIGHTNESS + " " + slider.value + "%";
		}

		#endregion

		#region PageControllerPage impl

		/// <summary>
		/// Portrait stacks the dimming row, brightness label, slider and palette in one column;
		/// landscape keeps the controls in the left half and puts the color grid in the right half.
		/// In both, OK and Revert share the bottom 8% of the page, and the scroll view fills the
		/// space between header and buttons.
		/// </summary>
		public override void redraw()
		{
			header.redraw();
			header.gaugeimage._SetGaugeColor(_selected_color, _brightness);
			slidertext.SetFont(Globals.Font, Globals.FontSizeMedium);

			int SPACING = 5;
			int listItemHeight;
			if (Globals.Orientation == Orientation.Portrait)
			{
				listItemHeight = (int)(Height * 0.09);
			}
			else
			{
				listItemHeight = (int)(Height * 0.12);
			}

			// Only hidden; the row keeps its position and its Height still feeds the label
			// placement below.
			if (!b_has_dimming_mode)
			{
				dimmingModeListItem.Visible = false;
			}
			dimmingModeListItem.SetPosition(0, (int)(Height * 0.01));


			if (Globals.Orientation == Orientation.Portrait)
			{
				#region portrait mode
				if (b_has_dimming_mode)
				{
					dimmingModeListItem.SetSize(Width, listItemHeight);
					// The combo fills what the row leaves after its title text minus 30 pixels, is
					// 75% of the row height, and sits 20 pixels from the right edge, centred
					// vertically by the remaining 25% split in half.
					dimmingModeComboBox.SetSize(Width - dimmingModeListItem.titleText.GetRowWidth(0) - 30, (int)(listItemHeight * 0.75));
					dimmingModeComboBox.SetPosition(Width - dimmingModeComboBox.Width - 20, (int)(listItemHeight * 0.25 / 2));
				}
				slidertext.SetPosition(10, SPACING * 2 + dimmingModeListItem.Position.Y + dimmingModeListItem.Height);
				slider.SetSize((int)(Width * 0.9), (int)(Height * 0.06));
				slider.SetPosition((int)(Width * 0.05), slidertext.Position.Y + slidertext.Height + 10);

				colorpicker.SetPortrait();
				colorpicker.SetPosition((Width - colorpicker.Width) / 2, slider.Position.Y + slider.Height + 5);

				// One dark panel runs from just above the brightness label to 10 pixels below the
				// palette; the second panel is collapsed in portrait.
				ColorChooserBackground1.SetSize(Width, (colorpicker.Position.Y - slidertext.Position.Y + colorpicker.Height + SPACING * 2 + 10));
				ColorChooserBackground1.SetPosition(0, slidertext.Position.Y - SPACING);
				ColorChooserBackground2.SetSize(0, 0);
				ColorChooserBackground2.SetPosition(0, slidertext.Position.Y);

				#endregion
			}
			else
			{
				#region landscape mode
				if (b_has_dimming_mode)
				{
					dimmingModeListItem.SetSize((int)(Width * 0.499), listItemHeight);
					dimmingModeComboBox.SetSize(dimmingModeListItem.Width - dimmingModeListItem.titleText.GetRowWidth(0) - 30, (int)(listItemHeight * 0.75));
					dimmingModeComboBox.SetPosition(dimmingModeListItem.Width - dimmingModeComboBox.Width - 20, (int)(listItemHeight * 0.25 / 2));
				}
				slidertext.SetPosition(10, SPACING * 2 + dimmingModeListItem.Position.Y + dimmingModeListItem.Height);
				slider.SetSize((int)(Width * 0.45), (int)(Height * 0.09));
				slider.SetPosition((int)(Width * 0.025), slidertext.Position.Y + slidertext.Height + 10);

				colorpicker.SetLandscape();
				colorpicker.SetPosition(0, 20);

				// The right panel spans the right half and matches the palette's height plus 10;
				// the left panel's height is chosen so its bottom lines up with the right panel's
				// bottom.
				ColorChooserBackground2.SetSize((int)(Width * 0.5), colorpicker.Height + 10);
				ColorChooserBackground2.SetPosition((int)(Width * 0.5), (int)(Height * 0.01));
				ColorChooserBackground1.SetSize((int)(Width * 0.5), ColorChooserBackground2.Position.Y + ColorChooserBackground2.Height - (slidertext.Position.Y - SPACING * (b_has_dimming_mode ? 1 : 2)));
				ColorChooserBackground1.SetPosition(0, b_has_dimming_mode ? (slidertext.Position.Y - SPACING) : (int)(Height * 0.01));

				#endregion
			}

			// Called after SetPortrait or SetLandscape has rebuilt the hexes, so the outline can
			// find the current color.
			colorpicker.SetSelectedColor(_selected_color);
			button_ok.SetSize((int)(Width * 0.499), (int)(Height * 0.08));
			button_ok.SetPosition(0, (int)(Height * 0.92));
			button_revert.SetSize((int)(Width * 0.5), (int)(Height * 0.08));
			button_revert.SetPosition((int)(Width * 0.501), (int)(Height * 0.92));
			scrollview.SetSize(Width, Height - header.Height - button_ok.Height);
			scrollview.SetPosition(0, header.Height);
			// Content height ends at the palette's bottom, which is the lowest element in both
			// layouts and sets how far the view can scroll.
			scrollview.ContentElement.SetSize(Globals.App.Graphics.Width, colorpicker.Height + colorpicker.Position.Y);
		}

		/// <summary>
		/// Back commits the current values exactly like OK; it does not revert.
		/// </summary>
		public override void onBackButtonPressed()
		{
            if (ok_action_dim != null)
            {
                ok_action_dim(_selected_color, _brightness, _dimming_mode);
            }
            else if (ok_action != null)
            {
                ok_action(_selected_color, _brightness);
            }
			Globals.PageController.PopPage();
		}
		#endregion

        #region IDisposable impl

		CancellationTokenSource cts;
        protected override void Dispose(bool disposing)
        {
            cts.Cancel();
			base.Dispose(disposing);
        }

		/// <summary>
		/// send update packet every 1/4 second
		/// </summary>
		private async Task SendGaugeDataTask(CancellationToken ct)
		{
			do
			{
				// Slider values stay in 0 to 100, so the byte cast does not wrap.
				NodeDataDisplay.brightness1 = (byte)_brightness;
				NodeDataDisplay.color1 = _selected_color.toIntColor();
				NodeDataDisplay.dimmingMode = _dimming_mode;

				DataController.sendGaugeDataPacket(NodeDataDisplay);
                await Task.Delay(250);
			}
			while (!ct.IsCancellationRequested);

			cts.Dispose();
		}

		#endregion

		/// <summary>
		/// A button that shows the selected label and, when pressed, opens a list of every entry in
		/// items directly below it.
		/// </summary>
		public class MyComboBox : UIElement
		{

			public Dictionary<int, String> items;

			Button button;
			Text text;
			Text downarrow;

			ListView listview;

			int myHeight;
			int _selected;
			bool b_popup_displayed = false;
            System.Action action_selected;

			/// <summary>
			/// If the key is not in items, the stored value changes but the shown text keeps the
			/// old label.
			/// </summary>
			public int SelectedItem
			{
				get => _selected;
				set
				{
					_selected = value;

					if (items.ContainsKey(_selected))
						text.Value = items[_selected];
				}
			}
			public MyComboBox()
			{
				button = new Button();
				// Height here is the element's size at construction; SetSize later records the
				// real collapsed height in myHeight.
				myHeight = Height;
				button.SetSize(Width, Height);
				button.SetColor(Color.Black);
				button.Opacity = 0.5f;
				button.SubscribeToReleased((args) =>
				{
					TogglePopUp();
				});
				AddChild(button);

				text = new Text();
				text.SetPosition(10, 0);
				text.SetFont(Globals.Font, Globals.FontSizeSmall);
				text.VerticalAlignment = VerticalAlignment.Center;
				button.AddChild(text);



				downarrow = new Text();
				downarrow.SetFont(Globals.Font, Globals.FontSizeMedium);
				downarrow.VerticalAlignment = VerticalAlignment.Center;
				downarrow.HorizontalAlignment = HorizontalAlignment.Right;
				button.AddChild(downarrow);
			}

			public void TogglePopUp()
			{
				if (!b_popup_displayed)
					ShowPopUp();
				else
					HidePopUp();
			}

			/// <summary>
			/// A new ListView is built on each opening and dropped again by HidePopUp. Each row
			/// button is the combo's current width and height, stacked at index times Height.
			/// </summary>
			void ShowPopUp()
			{
				b_popup_displayed = true;
				listview = new ListView();
				listview.ScrollPanel.SetColor(Color.Transparent);
				listview.SetPosition(0, Height);

				int index = 0;
				foreach (var item in items)
				{
					var MyButton = new Button();
					MyButton.SetSize(Width, Height);
					MyButton.SetPosition(0, index * Height);
					listview.AddItem(MyButton);

					Sprite MySprite = new Sprite();
					MySprite.SetSize(Width, Height);
					MySprite.SetColor(Color.Black);
					MyButton.AddChild(MySprite);

					Sprite line = new Sprite();
					line.SetSize(Width, 1);
					line.SetColor(Color.Gray);
					MyButton.AddChild(line);

					Text text = new Text();
					text.SetPosition(10, 0);
					text.Value = item.Value;
					text.SetFont(Globals.Font, Globals.FontSizeSmall);
					text.VerticalAlignment = VerticalAlignment.Center;
					MyButton.AddChild(text);
					index++;

					// SubscribeToSelected must be called before any row is picked, since
					// action_selected is invoked without a null check.
					MyButton.SubscribeToReleased((args) =>
					{
						SelectedItem = (byte)item.Key;
						action_selected();
						HidePopUp();
					});
				}
				listview.ContentElement.SetSize(Width, index * Height);
				listview.SetSize(Width, index * Height);
				// base.SetSize grows the element to one row plus all list rows so the list below
				// the button lies inside its bounds; calling base leaves myHeight holding the
				// collapsed height that HidePopUp restores.
				base.SetSize(Width, (index + 1) * Height);

				AddChild(listview);
			}

			void HidePopUp()
			{
				b_popup_displayed = false;
				base.SetSize(Width, myHeight);
				RemoveChild(listview);
			}
			/// <summary>
			/// Hides the base method, so the remembered height is updated only when this is called
			/// through a MyComboBox reference, as the page does.
			/// </summary>
			public void SetSize(int width, int height)
			{
				myHeight = height;
				base.SetSize(width, height);
				button.SetSize(width, height);
				text.SetFont(Globals.Font, Globals.FontSizeSmall);
			}

			public void SubscribeToSelected(Action action)
			{
				action_selected = action;
			}
		}

		/// <summary>
		/// Horizontal slider reporting integers from 0 to 100 from the knob's left edge within the
		/// track.
		/// </summary>
		public class MySlider : UIElement
		{
			private Sprite backline;
			private BorderImage knob;

			public Action<int> ValueUpdated;
			public int value;

			public MySlider()
			{
				backline = new Sprite();
				backline.SetColor(Color.White);
				AddChild(backline);

				knob = new BorderImage();
				knob.Enabled = true;
				knob.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
				knob.ImageRect = new IntRect(0, 0, 20, 20);
				knob.Border = new IntRect(9, 9, 9, 9);
				knob.SubscribeToDragMove((args) => {
					// Pointer X relative to the slider's left edge. With Width 200 and knob width
					// 20, new_x 90 gives 90 / 180 * 100 = 50; anything at or below 0 gives 0, and
					// anything at or beyond 180 gives 100.
					int new_x = args.X - ScreenPosition.X;
					if (new_x <= 0)
					{
						knob.SetPosition(0, knob.Position.Y);
						value = 0;
					}
					else if (new_x >= Width - knob.Width)
					{
						knob.SetPosition(Width - knob.Width, knob.Position.Y);
						value = 100;
					}
					else
					{
						knob.SetPosition(new_x, knob.Position.Y);
						value = (int)((float)new_x / (float)(Width - knob.Width) * 100d);
					}
					if (ValueUpdated != null)
						ValueUpdated(value);
				});
				AddChild(knob);
			}

			public void SetValue(int value)
			{
				this.value = value;
				// Inverse of the drag mapping: with Width 200 and knob width 20, value 50 puts the
				// knob at 0.5 * 180 = 90.
				knob.SetPosition((int)((value/100f) * (Width - knob.Width)), knob.Position.Y);
			}

			public void SetSize(int width, int height)
			{
				base.SetSize(width, height);
				backline.SetSize(width, (int)(height * 0.1));
				backline.SetPosition(0, (height - backline.Height) / 2);
				// The knob is half as wide as the slider is high, and the track is a centred bar
				// 10% of the height; with height 40 that is a 20-wide knob and a 4-high bar at y
				// 18.
				knob.SetSize(height / 2, height);
				SetValue(value); //just running the knob position calculation again since our knob size has changed;
			}
		}

		/// <summary>
		/// Hexagonal color palette. Hovering a hex selects its color, and SetPortrait or
		/// SetLandscape must run before the palette has any hexes.
		/// </summary>
		public class HexagonColorPicker : UIElement
		{
			public Action<Color> ColorSelectionChanged;

			private int size;
			private UIElement background;
			private UIElement forground;
			private Sprite hexoutline;
			private int numOptionsWidth = 9;

			public HexagonColorPicker(int size)
			{
				this.size = size;
				Enabled = true;

				background = new UIElement();
				background.Enabled = true;
				AddChild(background);

				forground = new UIElement();
				AddChild(forground);

				hexoutline = new Sprite();
				hexoutline.Texture = Globals.ResourceCache.GetTexture2D("Textures/hex_outline.png");
				hexoutline.BlendMode = BlendMode.Alpha;
				hexoutline.Visible = false;
				forground.AddChild(hexoutline);
			}

			/// <summary>
			/// Hover begin, not a click, reports the hex's color and moves the outline onto it. The
			/// height adds half the overlap so neighbouring rows interlock.
			/// </summary>
			Sprite CreateHex(Texture hexTexture, int hexWidth, double hexOverlap)
			{
				Sprite hex = new Sprite();
				hex.Enabled = true;
				hex.SubscribeToHoverBegin((args) =>
				{
					hexoutline.Visible = true;
					hexoutline.SetPosition(hex.Position.X, hex.Position.Y);
					if (ColorSelectionChanged != null)
						ColorSelectionChanged(hex.ColorAttr);
				});
				hex.BlendMode = BlendMode.Alpha;
				hex.Texture = hexTexture;
				hex.SetSize(hexWidth, (int)(hexWidth + hexOverlap / 2));
				return hex;
			}

			public void SetPortrait()
			{
				// Clears earlier hexes so repeated redraws do not stack duplicates.
				background.RemoveAllChildren();

				int middleRow = numOptionsWidth / 2;
				int hexWidth = size / numOptionsWidth;
				double hexOverlap = hexWidth / 2 / Math.Sqrt(3);
				Texture hexTexture = Globals.ResourceCache.GetTexture2D("Textures/hexagon.png");

				hexoutline.SetSize((int)(hexWidth * 1.3), (int)((hexWidth + hexOverlap / 2) * 1.3));
				hexoutline.SetHotSpot((int)(hexoutline.Width * 0.14), (int)(hexoutline.Height * 0.1));

				int colorIndex = 0;
				for (int row = 0; row < numOptionsWidth; row++)
				{
					// Rows grow from 5 to 9 hexes and shrink back to 5: row 0 gives 4 + 0 = 4, so
					// columns 0 to 4; row 4 gives 12 - 4 = 8, so columns 0 to 8; row 8 gives 4
					// again. That totals 5+6+7+8+9+8+7+6+5 = 61, the number of entries in
					// arrayOfColors9.
					int lastInRow = row < middleRow ? middleRow + row : numOptionsWidth + middleRow - 1 - row;
					for (int col = 0; col <= lastInRow; col++)
					{
						Sprite hex = CreateHex(hexTexture, hexWidth, hexOverlap);
						hex.SetColor(((uint)arrayOfColors9[colorIndex++]).toUrhoColor());
						// Shorter rows shift right by half a hex per missing hex so the shape
						// stays centred. With hexWidth 70, row 0 starts at 5 * 35 minus the
						// overlap of about 20.
						float x = (float)((numOptionsWidth - lastInRow) * (hexWidth / 2) + hexWidth * col - hexOverlap);
						// Rows step down by a hex height less one pixel less the overlap, so each
						// row sits in the notches of the one above.
						float y = (float)((hex.Height - 1 - hexWidth / 2 / Math.Sqrt(3)) * row);
						hex.SetPosition((int)x, (int)y);
						background.AddChild(hex);
					}
				}

				// Thirteen grays step down by 21 from 252 to 0, placed half a hex apart in a
				// zigzag: even i drop one row step, odd i sit at the gray top.
				int numGrays = 13;
				UIElement lastColor = background.Children.Last();
				int grayTop = lastColor.Position.Y + lastColor.Height;
				for (int i = 0; i < numGrays; i++)
				{
					float shade = (252 - i * 21) / 255f;
					Sprite hex = CreateHex(hexTexture, hexWidth, hexOverlap);
					hex.SetColor(new Color(shade, shade, shade, 1f));
					// numGrays / 2 is integer division, so the strip is centred as if it were 6
					// hexes wide.
					double x = i * (hexWidth / 2) + (size - numGrays / 2 * hexWidth) / 2 - hexOverlap;
					double y = (i + 1) % 2 * (hex.Height - hexWidth / 2 / Math.Sqrt(3)) + grayTop * 1.05;
					hex.SetPosition((int)x, (int)y);
					background.AddChild(hex);
				}

				UIElement last = background.Children.Last();
				background.SetSize(size, last.Position.Y + last.Height);
				SetSize(size, last.Position.Y + last.Height);
			}

			/// <summary>
			/// Overwrites size with 40% of the screen width, and SetPortrait reuses whatever size
			/// was last stored. Color hexes are centred at 75% of the screen width through
			/// leftOffset.
			/// </summary>
			public void SetLandscape()
			{
				size = (int)(Globals.App.Graphics.Width * 0.4);
				background.RemoveAllChildren();

				int middleRow = numOptionsWidth / 2;
				int hexWidth = size / numOptionsWidth;
				double hexOverlap = hexWidth / 2 / Math.Sqrt(3);
				Texture hexTexture = Globals.ResourceCache.GetTexture2D("Textures/hexagon.png");
				Sprite lastColorHex = new Sprite();
				int leftOffset = (int)(0.75 * Globals.App.Graphics.Width - 0.5 * size);

				hexoutline.SetSize((int)(hexWidth * 1.3), (int)((hexWidth + hexOverlap / 2) * 1.3));
				hexoutline.SetHotSpot((int)(hexoutline.Width * 0.14), (int)(hexoutline.Height * 0.1));

				int colorIndex = 0;
				for (int row = 0; row < numOptionsWidth; row++)
				{
					int lastInRow = row < middleRow ? middleRow + row : numOptionsWidth + middleRow - 1 - row;
					for (int col = 0; col <= lastInRow; col++)
					{
						Sprite hex = CreateHex(hexTexture, hexWidth, hexOverlap);
						hex.SetColor(((uint)arrayOfColors9[colorIndex++]).toUrhoColor());
						float x = (float)(leftOffset + (numOptionsWidth - lastInRow) * (hexWidth / 2) + hexWidth * col - hexOverlap * 2);
						float y = (float)((hex.Height - 1 - hexWidth / 2 / Math.Sqrt(3)) * row);
						hex.SetPosition((int)x, (int)y);
						background.AddChild(hex);
						lastColorHex = hex;
					}
				}

				int numGrays = 13;
				UIElement lastColor = background.Children.Last();
				int grayTop = lastColor.Position.Y + lastColor.Height;
				for (int i = 0; i < numGrays; i++)
				{
					float shade = (252 - i * 21) / 255f;
					Sprite hex = CreateHex(hexTexture, hexWidth, hexOverlap);
					hex.SetColor(new Color(shade, shade, shade, 1f));
					// Subtracting half the screen width and half of size moves the gray strip out
					// of the right-hand grid into the left half, centred near 25% of the width and
					// raised by half of size.
					double x = leftOffset + i * (hexWidth / 2) + (size - numGrays / 2 * hexWidth) / 2 - hexOverlap * 2 - Globals.App.Graphics.Width / 2;
					double y = (i + 1) % 2 * (hex.Height - hexWidth / 2 / Math.Sqrt(3)) + grayTop * 1.05 - size / 2;
					hex.SetPosition((int)x, (int)y);
					background.AddChild(hex);
				}

				// Height is taken from the last color hex, not from the grays.
				background.SetSize(Globals.App.Graphics.Width, lastColorHex.Position.Y + lastColorHex.Height);
				SetSize(Globals.App.Graphics.Width, lastColorHex.Position.Y + lastColorHex.Height);
			}

			/// <summary>
			/// Matches by exact color equality and outlines the first match; if no hex matches, the
			/// outline is left where it was.
			/// </summary>
			public void SetSelectedColor(Color color)
			{
				foreach (UIElement child in background.Children)
				{
					if (child.ColorAttr.Equals(color))
					{
						hexoutline.Visible = true;
						hexoutline.SetPosition(child.Position.X, child.Position.Y);
						return;
					}
				}
			}

			static readonly int[] arrayOfColors9 = {
				0xFF7100, 0xFF4B14, 0xFF1B1B, 0xFF144B, 0xFF0071,
				0xFFB420, 0xFF9440, 0xFF6D52, 0xFF526D, 0xFF4094, 0xFF20B4,
				0xFFF231, 0xFFD75E, 0xFFB880, 0xFF8D8D, 0xFF80B8, 0xFF5ED7, 0xFF31F2,
				0xCEFF2F, 0xEAFF65, 0xFFF998, 0xFFDBBF, 0xFFBFDB, 0xFF98F9, 0xEA65FF, 0xCE2FFF,
				0x8DFF1B, 0xA9FF54, 0xC6FF8D, 0xE2FFC6, 0xFFFFFF, 0xE2C6FF, 0xC48DFF, 0xA954FF, 0x8D1BFF,
				0x60FF2F, 0x7AFF65, 0x98FF9F, 0xBFFFE3, 0xBFE3FF, 0x989FFF, 0x7A65FF, 0x602FFF,
				0x31FF3E, 0x5EFF86, 0x80FFC7, 0x8DFFFF, 0x80C7FF, 0x5E86FF, 0x313EFF,
				0x20FF6B, 0x40FFAA, 0x52FFE4, 0x52E4FF, 0x40AAFF, 0x206BFF,
				0x00FF8E, 0x14FFC8, 0x1BFFFF, 0x14C8FF, 0x008EFF};
		}
	}
}
