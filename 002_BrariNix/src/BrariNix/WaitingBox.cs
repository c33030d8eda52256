using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Urho.Gui;
using Urho;

namespace BrariNix
{
    public class WaitingBox : PageControllerPage
    {
        UIElement screenCover;
        BorderImage box;
        Sprite spinner;
        UIElement textContainer;
        Text messagetext;

        CancellationTokenSource cts;
        
        bool spinning;
    
        public WaitingBox() : base()
        {
            screenCover = new UIElement();
            screenCover.Enabled = true;
            AddChild(screenCover);
            
            box = new BorderImage();
            box.Enabled = true;
            box.Texture = Globals.ResourceCache.GetTexture2D("Textures/rnd_rect.png");
            box.ImageRect = new IntRect(0, 0, 20, 20);
            box.Border = new IntRect(9, 9, 9, 9);
            box.Opacity = 0.75f;
            box.SetColor(Color.Black);
            AddChild(box);

            spinner = new Sprite();
            spinner.BlendMode = BlendMode.Alpha;
            spinner.Texture = Globals.ResourceCache.GetTexture2D("Textures/spinner.png");
            box.AddChild(spinner);

            textContainer = new UIElement();
            box.AddChild(textContainer);

            messagetext = new Text();
            messagetext.HorizontalAlignment = HorizontalAlignment.Center;
            messagetext.VerticalAlignment = VerticalAlignment.Center;
            messagetext.SetColor(Color.White);
            textContainer.AddChild(messagetext);

            Visible = false;
        }

        public override void redraw()
        {
            screenCover.SetSize(Width, Height);

            // update box
            if (Globals.Orientation == Orientation.Portrait)
            {
                box.SetSize((int)(Width * 0.6),
                    (int)(Height * 0.2));
            }
            else
            {
                box.SetSize((int)(Width * 0.35),
                    (int)(Height * 0.3));
            }
            box.SetPosition((Width - box.Width) / 2, (Height - box.Height) / 2);

            spinner.SetSize(box.Height / 3, box.Height / 3);
            spinner.SetHotSpot(spinner.Width / 2, spinner.Height / 2);
            spinner.SetPosition(box.Width / 2, (int)(spinner.Height * 0.75));

            textContainer.SetColor(Color.Red);
            textContainer.SetPosition(0, spinner.Height);
            textContainer.SetSize(box.Width, box.Height - spinner.Height);
            messagetext.SetFont(Globals.Font, Globals.FontSizeMedium);
        }

        public void Show(string msg="")
        {
            Urho.Application.InvokeOnMain(() => { 
                messagetext.Value = msg; 
                
                Visible = true;
            });
            Spin();
        }

        public void _Hide(string handle=null)
        {
            if (handle == null || messagetext.Value == handle)
            {
                Visible = false;
                StopSpin();
            }
        }

        // This function called from callback by a system other than the page controller
        // The handle here will keep the box from closing if the calling system fails to
        // respond to callbacks in a timely manner.
        public void Hide(string handle=null)
        {
            // Hide is called from elsewhere without a handle if an error occurs
            // and the box must close regardless of locks.

            // Invoke On Main required here when called from other devices.
            Urho.Application.InvokeOnMain(() => { 
                Visible = false;
            });

            if (handle == null || messagetext.Value == handle)
            {
                StopSpin();
            }
        }

        protected override void Dispose(bool disposing)
        {
            StopSpin();
            base.Dispose(disposing);
        }

        async Task StartSpinTask(CancellationToken ct)
        {
            CancellationTokenSource source = cts;
            do
            {
                Urho.Application.InvokeOnMain(() =>
                {
                    if (!IsDeleted)
                        spinner.Rotation += 15;
                });

                await Task.Delay(50);
            }
            while (!ct.IsCancellationRequested);

            source.Dispose();
        }

        void Spin()
        {
            if (!spinning)
            {
                cts = new CancellationTokenSource();
                StartSpinTask(cts.Token);
                spinning = true;
            }
        }

        void StopSpin()
        {
            if (cts != null && (!cts.IsCancellationRequested))
            {
                cts.Cancel();
            }
            spinning = false;
        }
        
        public override void onBackButtonPressed()
        {
            // target of absorb input when waiting
        }
    }
}
