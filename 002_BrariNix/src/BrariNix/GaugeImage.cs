using System;
using System.Threading.Tasks;
using Urho;
using Urho.Gui;

namespace BrariNix {

    /// <summary>
    /// Displays a gauge: background, colored overlay, needle, needle cap and bezel.
    /// </summary>
    class GaugeImage : UIElement{
        /// <summary>
        /// Children are added below in this order and later children draw over earlier ones, so the
        /// needle sits above its cap and the bezel frames everything.
        /// </summary>
        Sprite gaugeBackground = new Sprite();
        Sprite gaugeOverlay = new Sprite();
        Sprite needle = new Sprite();
        Sprite needleCap = new Sprite();
        Sprite bezel = new Sprite();

        bool needleChangesColor;

        NodeData nodedata;
        public GaugeImage(NodeData nodedata) {
            // Only the background shows until SetSize picks a gauge kind; device and unrecognized
            // nodes never show the other layers.
            gaugeOverlay.Visible = false;
            needleCap.Visible = false;
            needle.Visible = false;
            bezel.Visible = false;
            AddChild(gaugeBackground);
            AddChild (gaugeOverlay);
            AddChild(needleCap);
            AddChild(needle);
            AddChild(bezel);
            this.nodedata = nodedata;
        }

        /// <summary>
        /// Left name is relative size, right name is absolute scale.
        /// </summary>
        public void SetSize(int width, int height) {
            // This hides rather than overrides the base SetSize, so textures are only loaded when
            // it is called through a GaugeImage reference.
            base.SetSize(width, height); //must set base size when overriding or graphical errors occur in Urho

            string Textures = "Textures/";

            if(nodedata != null && nodedata.type == NODE_TYPE.OBDII_DONGLE) { //computer node
                gaugeBackground.Texture = Globals.ResourceCache.GetTexture2D( Textures + "obd_device.png"); //Load image
                gaugeBackground.SetPosition(0, 0);
                gaugeBackground.Size = Size;
            } else if(nodedata != null && nodedata.IsRecognizedGauge()) {
                // One percent of the width pushes every centered part down; at width 400 that is 4
                // px.
                int label_space = (int)(width*0.01);

                string relative_path = nodedata.GaugeImagePath();

                string filename = Textures+relative_path+"pointer.png"; //Pointer path for each gauge

                //Load images
                gaugeBackground.Texture = Globals.ResourceCache.GetTexture2D( Textures+relative_path+"background.png");

                gaugeBackground.SetPosition(0, 0);
                gaugeBackground.Size = Size;
                string model_name = nodedata.model;
                // A listed model number swaps in its converted name, which then forms the overlay
                // file name.
                if (NodeData.DORRIVO_MODEL_CONVERSION.ContainsKey (nodedata.modelnumber)) {
                    model_name = NodeData.DORRIVO_MODEL_CONVERSION [nodedata.modelnumber];
                }

                //Only some of the gauges have overlays
                string gaugeOverlayPath = relative_path + model_name+".png";
                gaugeOverlay.Texture = Globals.ResourceCache.GetTexture2D(Textures + gaugeOverlayPath);
                gaugeOverlay.BlendMode = BlendMode.Alpha;
                // Overlay, cap and needle are sized from width only. At width 400 the overlay is
                // 326 x 326, pivots at its center and sits at (200, 204).
                gaugeOverlay.SetSize((int)(width * 0.815), (int)(width*0.815));
                gaugeOverlay.SetHotSpot ((int)(gaugeOverlay.Width*0.5), (int)(gaugeOverlay.Height*0.5));
                gaugeOverlay.SetPosition (width/2, width/2+label_space);
                gaugeOverlay.Visible = true;

                //not optimal for ford (because it has 2 needles later on)
                needleCap.Texture = Globals.ResourceCache.GetTexture2D(Textures+relative_path+"needle_cap.png");
                needleCap.BlendMode = BlendMode.Alpha;
                needleCap.SetSize ((int)(width * 0.205), (int)(width*0.305));
                // The cap pivots 35% down its height, not at its center.
                needleCap.SetHotSpot ((int)(needleCap.Width*0.5), (int)(needleCap.Height*0.35));
                needleCap.SetPosition (width/2, width/2+label_space);
                needleCap.Visible = true;

                needle.Texture = Globals.ResourceCache.GetTexture2D (filename);
                needle.BlendMode = BlendMode.Alpha;
                needle.SetSize ((int)(width * 0.04), (int)(width*0.58));
                // The needle pivots 68% down its length; at width 400 it is 16 x 232 with its
                // pivot at (8, 157).
                needle.SetHotSpot ((int)(needle.Width*0.5), (int)(needle.Height*0.68));
                needle.SetPosition (width/2, width/2+label_space);
                needle.Visible = true;

                bezel.Texture = Globals.ResourceCache.GetTexture2D(Textures + "bezel.png");
                bezel.BlendMode = BlendMode.Alpha;
                bezel.SetPosition(0, 0);
                bezel.Size = Size;
                bezel.Visible = true;

                if (nodedata != null) {
                    needleChangesColor = nodedata.GaugeNeedleChangesColor;
                    _SetGaugeColor (nodedata.getUrhoColor (), nodedata.brightness1);
                }

                // -180 is the rotation for a zero sweep, matching rotation = currentvalue - 180 in
                // NeedleMoveTask.
                needle.Rotation = -180;
                needleCap.Rotation = -180;
                currentvalue = 0;
            } else {
                //Unrecognized gauges show a question mark
                gaugeBackground.Texture = Globals.ResourceCache.GetTexture2D(Textures + "question_mark.png"); //Load image
                gaugeBackground.SetPosition(0, 0);
                gaugeBackground.Size = Size;
            }
		}

        /// <summary>
        /// Marshals to the main thread and drops the change if the gauge was deleted first.
        /// </summary>
        public void SetGaugeColor(Color color, int brightness) {
            Urho.Application.InvokeOnMain (delegate() {
                if(!IsDeleted)
                    _SetGaugeColor (color, brightness);
            });
        }

        /// <summary>
        /// Runs on the calling thread, so only call it from the main thread. Brightness is a
        /// percent: R 1.0 at brightness 50 becomes 0.5. Alpha is forced to fully opaque.
        /// </summary>
        public void _SetGaugeColor(Color color, int brightness) {
            color.A = 1;
            color.R = (float)(color.R*(brightness/100.0));
            color.G = (float)(color.G*(brightness/100.0));
            color.B = (float)(color.B*(brightness/100.0));
            gaugeOverlay.SetColor (color);
            // The flag is read in SetSize, so before SetSize only the overlay is tinted.
            if(needleChangesColor)
                needle.SetColor (color);
        }

        /// <summary>
        /// Degrees of sweep from the zero position (0 to 270), not sensor units.
        /// </summary>
        double currentvalue = 0;

        /// <summary>
        /// Given the current sensor reading of the gauge, uses metadata to adjust the gauge needle.
        /// </summary>
        public void SetValueAnimated(double value)
        {
            int max_value = nodedata.GaugeMaxValue;
            int min_value = nodedata.GaugeMinValue;

            // Out-of-range readings pin the needle at the end stops.
            if (value < min_value) {
                value = min_value;
            } else if (value > max_value) {
                value = max_value;
            }

            // Maps the range onto a 270 degree sweep: min 0, max 100, value 50 gives 135.
            value = (value - min_value)/(max_value - min_value)*270;

            #pragma warning disable CS4014
            // Not awaited. Overlapping calls each step the shared currentvalue toward their own
            // target.
            this.NeedleMoveTask(value);
            #pragma warning restore CS4014
        }

        async Task NeedleMoveTask(double value) {
            // Eleven passes each close a third of the gap, about 220 ms in total. The last pass
            // snaps to the target, since ten passes alone leave about 1.7% of the gap.
            double step_count = 10; //change step count for slower response
            for (int i = 0; i <= step_count; i ++) {
                currentvalue += (value - currentvalue)/3;
                //ensure end
                if(i == step_count)
                    currentvalue = value;

                //protect against async changes
                float rotation = (float)(currentvalue - 180);
                //Needs to be invoked on main because we are likely being called by an async thread.
                //Skip if the gauge has been deleted in the meantime
                Urho.Application.InvokeOnMain (delegate() {
                    if(!IsDeleted) {
                        needle.Rotation = rotation;
                        needleCap.Rotation = rotation;
                    }
                });
                await Task.Delay(20); //amount between steps
            }
        }
    }

}
