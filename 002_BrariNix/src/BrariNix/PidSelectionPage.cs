using System.Collections.Generic;
using Xamarin.Forms;
using Urho;
using Urho.Resources;
using Urho.Gui;
using Urho.Forms;
using File_IO;

namespace BrariNix
{
    class PidSelectionPage : PageControllerPage
    {
        PageHeader header;
        Urho.Gui.ListView listview;
        Text text_help_text;

        EvtaLixStyledButton button_ok;
        EvtaLixStyledButton button_revert;

        uint pidkey_revert_value;
        bool b_has_revertable_value = false;// set to true if there was a valid value on page load.
        bool b_first_load = true;

        public PidSelectionPage() : base()
        {
            header = new PageHeader(0.23, Lang.STR_PID);
            AddChild(header);

            button_ok = new EvtaLixStyledButton();
            button_ok.SetText(Lang.STR_OK);
            AddChild(button_ok);

            button_revert = new EvtaLixStyledButton();
            if (!Globals.Pid_Preview_Mode)
            {
                button_revert.SetText(Lang.STR_REVERT);
            }
            
            AddChild(button_revert);

            listview = new Urho.Gui.ListView();
            listview.SelectOnClickEnd = true;
            listview.ScrollPanel.SetColor(Urho.Color.Transparent);
            AddChild(listview);
            
            text_help_text = new Text();
            text_help_text.Wordwrap = true;
            text_help_text.SetColor(Urho.Color.White);
            text_help_text.TextAlignment = HorizontalAlignment.Center;
            text_help_text.HorizontalAlignment = HorizontalAlignment.Center;
            text_help_text.Visible = false;
            AddChild(text_help_text);

            button_ok.SubscribeToReleased(args =>
            {
                Globals.PageController.PopPage();
            });

            button_revert.SubscribeToReleased(args =>
            {
                if (b_has_revertable_value)
                {
                    DataController.SelectedNode.pidKey = pidkey_revert_value;
                    redrawList();
                }
            });

            // save pidkey to revert to for later.
            pidkey_revert_value = DataController.SelectedNode.pidKey;
        }

        public override void redraw()
        {
            header.redraw();

            listview.SetSize(Width, (int)(Height * 0.67));
            listview.Position = new IntVector2(0, (int)(Height * 0.24));

            redrawList();


            button_ok.SetSize((int)(Width * 0.499), (int)(Height * 0.08));
            button_ok.Position = new IntVector2(0,
                (int)(Height * 0.92));

            button_revert.SetSize((int)(Width * 0.5), (int)(Height * 0.08));
            button_revert.Position = new IntVector2((int)(Width * 0.501),
                 (int)(Height * 0.92));

        }

        void redrawList()
        {
            int listitem_pad = 5;
            int itemheight;

            if (Globals.Orientation == Orientation.Portrait)
            {
                itemheight = (int)(Height * 0.09);
            }
            else
            {
                itemheight = (int)(Height * 0.12);
            }

            if (!VehicleSelectionData.b_vehicle_selected || Globals.Pid_Preview_Mode)
            {
                // make the list slightly shorter and show help text
                if (!VehicleSelectionData.b_vehicle_selected)
                {
                    listview.SetSize(Width,(int)(Height * 0.64));
                    
                    // No vehicle selected text
                    text_help_text.Value = "No vehicle selected. More PIDs may be available.";
                }
                else if (Globals.Pid_Preview_Mode)
                {
                    listview.SetSize(Width, (int)(Height * 0.62));

                    // preview mode text
                    text_help_text.Value = "Presence of a PID does not guarantee vehicle compatibility.";
                }
                listview.SetPosition(0, (int)(Height * 0.24)); // restore list top position in case it was moved
                text_help_text.Visible = true;
                text_help_text.SetPosition(0, listview.Position.Y + listview.Height);
                text_help_text.SetSize(Width, Height);
                text_help_text.SetFont(Globals.Font, Globals.FontSizeSmall);
            }

            // add list items
            listview.RemoveAllItems();

            List<ModulePidData.PidData.ForGUI> pidList = ModulePidData.PidData.GetPidListForNode(DataController.SelectedNode);

            int i;
            for (i = 0; i < pidList.Count; i++)
            {
                ModulePidData.PidData.ForGUI pidDataItem = pidList[i];

                PidListItem item = new PidListItem(listview.Width, itemheight, (itemheight + listitem_pad) * i, pidDataItem.pidName, pidDataItem.moduleName, false);
                item.pidkey = pidDataItem.pidKey;

                if (pidDataItem.pidKey == (DataController.SelectedNode.pidKey & 0x3FFFFFFFu))
                {
                    // check - disable check for preview mode to not show a check
                    if (!Globals.Pid_Preview_Mode)
                    {
                        item.DisplayCheckMarkBox(true);
                    }

                    if (b_first_load)
                    {
                        b_has_revertable_value = true; // only allow revert function if there was already a valid PID selected
                    }
                }
                else if (!Globals.Pid_Preview_Mode)
                {
                    // uncheck - disable check for preview mode to not show a check
                    item.DisplayCheckMarkBox(false);
                }

                item.SubscribeToCheckToggled(() =>
                {
                    DataController.SelectedNode.pidKey = pidDataItem.pidKey;
                    redrawList();                    
                });

                listview.AddItem(item);
            }

            listview.ContentElement.SetSize(Width, (itemheight + listitem_pad)*i);
            
            b_first_load = false;
        }

        void PidItemSelected(PidListItem listitem)
        {
            DataController.SelectedNode.pidKey = listitem.pidkey;

            redrawList();
        }

        public override void onBackButtonPressed()
        {
            Globals.PageController.PopPage();
        }

        // --------------------------- custom listitem control
        class PidListItem : ListItem
        {
            public uint pidkey;

            public PidListItem(int Width, int Height, int y, string title, string subtitle, bool showArrow = true)
                : base(Width, Height, y, title, subtitle, showArrow)
            {

            }
        }
    }
}
