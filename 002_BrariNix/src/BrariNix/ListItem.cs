using Urho;
using Urho.Gui;
using System;
using System.Xml.Serialization;
using System.Linq;

/// <summary>
/// Represents a single list item within a scrollview.
/// Can be clicked, and will show that it has been pressed.
/// Hyperlink mode: shows an arrow at the end of the list item. Designed for for list items that break down into other categories.
/// </summary>
namespace BrariNix
{
    class ListItem : UIElement
    {
		Sprite background;
		public Text titleText;
		public Text subText;
		private Text arrowText;
        private Action selected = () => { };
        ListItemCheckBox check_box;

		/// <summary>
		/// The chained constructor runs first with an empty subtitle. The title is then centered
		/// vertically in its full-size box.
		/// </summary>
		public ListItem(int width, int height, int y, string title, bool showArrow = true) : this(width, height, y, title, "", showArrow) {
            titleText.HorizontalAlignment = HorizontalAlignment.Left;
            titleText.VerticalAlignment = VerticalAlignment.Center;
		}

		/// <param name ="showArrow">Hyperlink mode. Arrow at the end of the list item indicating that it is clickable.</param>
		public ListItem(int width, int height, int y, string title, string subtitle, bool showArrow = true)
        {
            SetPosition(0, y);
            base.SetSize(width, height);
            // The item itself is invisible; the half-opaque black sprite gives the row its tint.
            SetColor(Color.Transparent);
            Enabled = true;

            background = new Sprite();
            background.SetSize(width, height);
            background.SetColor(Color.Black);
            background.Opacity = 0.5f;
            AddChild(background);

            titleText = new Text();
            titleText.Wordwrap = true;
            titleText.SetColor(Color.White);
            titleText.SetPosition(10, 5);
            titleText.Value = title;
            titleText.SetSize(width, height);
            titleText.SetFont(Globals.Font, Globals.FontSizeMedium);
            AddChild(titleText);

            subText = new Text();
            subText.SetColor(Color.Gray);
            subText.SetFont(Globals.Font, Globals.FontSizeSmall);
            subText.SetPosition(10, height-subText.Height);
            subText.Value = subtitle;
            AddChild(subText);

            //have to pass in  the context
            if (showArrow)
            {
				this.arrowText = new Text (Context);
				this.arrowText.SetColor (Color.White);
				this.arrowText.SetPosition (0, 0);
				this.arrowText.SetSize (width, height);
				this.arrowText.SetFont (Globals.Font, Globals.FontSizeLarge);
				this.arrowText.HorizontalAlignment = HorizontalAlignment.Right;
				this.arrowText.VerticalAlignment = VerticalAlignment.Center;
				this.arrowText.Value = "> ";
				AddChild (this.arrowText); // without this it will not add arrow to screen
			}

            // Per-item state shared by the gesture handlers below.
            bool did_drag = false;
            int startx=0, starty=0;

            SubscribeToHoverBegin((args) => {
            });
            // Hover end acts as the release: the action fires unless the pointer moved more than
            // 10 px since drag start.
            SubscribeToHoverEnd((args) => {
                background.SetColor (Color.Black);
                if(!did_drag) {
                    selected();
                }
                did_drag = false;
            });

            SubscribeToDragBegin((args) => {
                startx = args.X;
                starty = args.Y;
            });
            SubscribeToDragMove((args) => {
                // Each move is judged on its own displacement, so moving back within 10 px of the
                // start counts as a tap again.
                did_drag = false;
                int dx = Math.Abs(args.X-startx);
                int dy = Math.Abs(args.Y-starty);
                if(!did_drag) {
                    if(dx>10 || dy>10) {
                        did_drag = true;
                        background.SetColor(Color.Black);
                    }
                }
            });
		}

        /// <summary>
        /// Will listen for a released event. This is much better than the other types since we can detect dragging.
        /// </summary>
        public void SubscribeToReleased(Action action) {
            // Replaces any earlier action. The no-op default lets hover end call it before
            // anything subscribes.
            selected = action;
        }

		//This has to be hardcoded a lot..
		public void SetSize(int width, int height)
        {
            base.SetSize(width, height);
            background.SetSize(width, height);
            titleText.SetFont(Globals.Font, Globals.FontSizeMedium);
            titleText.SetSize(width, height);
            // Keeps the subtitle anchored to the bottom edge at the new height.
            subText.SetPosition(10, height-subText.Height);
        }

        public void SubscribeToCheckToggled(Action action) {
            // Does nothing until DisplayCheckMarkBox has created the box, so call that first.
            if(check_box!=null) {
                check_box.SubscribeToReleased((args) => {
                    action();
                });
            }
        }

        public void DisplayCheckMarkBox(bool _checked) {
            //Fill all the way
            titleText.SetSize (Width - Height, Height);
            //Do one time initialization of the check box display
            ////NOTE: Since the SubscribeToCallback uses a lambda, we have to be able to create a new check box.
            if(!Children.Contains(check_box)) {
                // The box is 75% of Height, centered in the right slot. At 300 x 40 it is 30 x 30
                // at (265, 5).
                check_box = new ListItemCheckBox ();
                check_box.SetSize ((int)(Height * 0.75), (int)(Height * 0.75));
                check_box.SetPosition (Width - Height + (Height - check_box.Height) / 2, (Height - check_box.Height) / 2);
                AddChild (check_box);
            }
            //Reflect state
            check_box.SetChecked (_checked);
        }

        /// <summary>
        /// Check box shown at the end of a list item.
        /// </summary>
        private class ListItemCheckBox : Button
        {
            /// <summary>
            /// Mirrors the shown state, so a release toggles from what is displayed.
            /// </summary>
            bool my_val = false;
            Sprite background, checkmark;
            public ListItemCheckBox() {
                //makes button invisible
                SetColor (Color.Transparent);

                background = new Sprite();
                background.Texture = Globals.ResourceCache.GetTexture2D("Textures/checkmarkbox.png");
                background.Opacity = 0.5f;

                AddChild(background);

                this.SubscribeToReleased ((args) => {
                    SetChecked(!my_val);
                });
            }

            public void SetSize(int width, int height) {
                base.SetSize (width, height);
                background.SetSize (width, height);
            }

            public void SetChecked(bool val) {
                my_val = val;
                if (val) {
                    // Removes the previous mark so repeated checks never stack sprites.
                    if (checkmark != null) RemoveChild (checkmark);
                    checkmark = new Sprite ();
                    checkmark.Texture = Globals.ResourceCache.GetTexture2D ("Textures/checkmark.png");
                    checkmark.BlendMode = BlendMode.Alpha; //transparency
                    checkmark.SetSize ((int)(Width * 0.8), (int)(Height * 0.8));
                    // The box is square, so Width - Height is 0 and the mark is centered. A 30 x
                    // 30 box gives a 24 x 24 mark at (3, 3).
                    checkmark.SetPosition (Width - Height + (Height - checkmark.Height) / 2, (Height - checkmark.Height) / 2);
                    AddChild (checkmark);
                } else {
                    RemoveChild (checkmark);
                }
            }
        }
	}
}
