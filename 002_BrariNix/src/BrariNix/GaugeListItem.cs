using Urho;
using Urho.Gui;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Represents a single list item within a scrollview. Uses sprites to more efficiently 
/// Shows the following Nodedata fields: Description, model and id
/// Displays a gauge icon, pulled from resources
/// Can be clicked. Fires the selected action on hover end, unless the item was dragged.
/// </summary>
namespace BrariNix
{
    class GaugeListItem : UIElement
    {
        /// <summary>
        /// Stores data about a gauge. Read description above.
        /// </summary>
        public NodeData nodedata;

        /// <summary>
        /// Displayable gauge.
        /// </summary>
        public GaugeImage gaugeimage;

        private Action selected = () => { };
         
        /// <summary>
        /// Background for changing when pressed
        /// </summary>
        BorderImage background;

        Text statusText;
        Text descriptionText;
        Text idText;

        /// <param name="Width">Gauge List Lin Width</param>
        /// <param name="Height">Gauge List Lin Height</param>
		public GaugeListItem(int Width, int Height, NodeData nodedata)
        {
            this.nodedata = nodedata;

            SetSize(Width, Height);
            Enabled = true;
            SetColor(Color.Transparent);

            background = new BorderImage();
            background.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
            background.ImageRect = new IntRect(0, 0, 20, 20);
            background.Border = new IntRect(9, 9, 9, 9);
            background.SetSize(Width, Height);
            background.SetColor(Color.Black);
            background.Opacity = 0.5f;

            AddChild(background);

            gaugeimage = new GaugeImage(nodedata);
            gaugeimage.SetSize((int)(Height*0.8), (int)(Height*0.8));
            gaugeimage.SetPosition((Height-gaugeimage.Height)/2, (Height-gaugeimage.Height)/2); //Quick hack
            AddChild(gaugeimage);


            statusText = new Text();
            statusText.Value = "";
            statusText.HorizontalAlignment = HorizontalAlignment.Center;
            statusText.VerticalAlignment = VerticalAlignment.Top;
            statusText.SetColor(Globals.AM_Yellow);
            statusText.SetFont(Globals.Font, Globals.FontSizeSmall);
            AddChild(statusText);

            descriptionText = new Text();
            descriptionText.Wordwrap = true;
            descriptionText.Width = Width-Height;
            descriptionText.Value = nodedata.Description;
            descriptionText.SetColor(Color.White);
            descriptionText.SetFont(Globals.Font, Globals.FontSizeMedium);
            AddChild(descriptionText);

            idText = new Text();
            idText.Wordwrap = true;
            idText.Width = Width-Height;
            idText.Value = nodedata.ModelAndId;
            idText.SetFont(Globals.Font, Globals.FontSizeSmall);
            AddChild(idText);

            descriptionText.SetPosition(Height, (int)(Height*0.03 + (Height-descriptionText.Height-idText.Height)/2));
            idText.SetPosition(Height, descriptionText.Position.Y+descriptionText.Height);

            bool did_drag = false;
            int startx=0, starty=0;

            SubscribeToHoverBegin((args) =>
            {
            });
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
            UpdateStatusText();
		}

        /// <summary>
        /// Will listen for a released event. This is much better than the other types since we can detect dragging.
        /// </summary>
        public void SubscribeToReleased(Action action) {
            selected = action;
        }

        /// <summary>
        /// Displays a red "Not Connected" or yellow "Not Configured" text at the gauge's top. Disappears if the
        /// gauge is both connected and configured.
        /// </summary>
        public void UpdateStatusText() {
            //Status text should use red for connection and yellow for config

            if(Globals.Pid_Preview_Mode) {
                statusText.SetColor (Color.Yellow);
                statusText.Value = "Preview Vehicle Compatibility";
                return;
            }

            if(nodedata.type!=1) {
                if(!nodedata.connected) {
                    statusText.SetColor(Color.Red);
                    statusText.Value = Lang.STR_GAUGE_NOT_CONNECTED;
                } else if(!nodedata.configured) {
                    statusText.SetColor(Color.Yellow);
                    statusText.Value = Lang.STR_GAUGE_NOT_CONFIGURED;
                } else {
                    //Clear
                    statusText.Value = "";
                }
            } else {
                //Clear
                statusText.Value = "";
            }
        }
	}
}
