/*
 * Drives a step-by-step choice through the selectors supplied by an AcesSelector, showing one list
 * of options at a time in a Xamarin.Forms stacked view. Tapping an option records it with the
 * AcesSelector and moves to the next selector. Previous redisplays the earlier selector. When no
 * selector is left, the header reads "Done" and Finish is enabled; Finish gathers the core
 * selections and hands them to the callback given at construction. The current selector name and
 * the backing option list are shared state that SetupSelector rebuilds on every step.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace aces_browser
{
    public class aces_browser_ui : StackLayout
    {
        /// <summary>
        /// Read each time the row template builds a cell, so a change affects only cells created
        /// afterwards.
        /// </summary>
        public static uint FontSize = 32;

        /// <summary>
        /// One list row: Value is the text shown, and id is passed back to SetSelection when the
        /// row is tapped.
        /// </summary>
        private class SelectorDetails
        {
            public SelectorDetails(int id, string value)
            {
                Value = value;
                this.id = id;
            }

            public string Value { get; set; }

            public int id { get; private set; }

        }
				
        Label m_header;
        RelativeLayout m_buttonLayout;
        Button m_previousButton;
        Button m_finishButton;

        List<SelectorDetails> m_list;
        ListView m_listView;
        String m_currentSelector;
        AcesSelector m_acesSelector;
        Action<List<Dictionary<string, int>>> m_doneCallback;

        public aces_browser_ui(AcesSelector aces, Action<List<Dictionary<string, int>>> doneCallback)
        {
            m_doneCallback = doneCallback;

            m_list = new List<SelectorDetails>();
            m_acesSelector = aces;

            m_listView = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    var nameLabel = new Label();
                    // The path must match the Value property name, or the label shows nothing.
                    nameLabel.SetBinding(Label.TextProperty, "Value");
                    nameLabel.FontSize = FontSize;
                    var viewCell = new ViewCell();

                    viewCell.View = new StackLayout
                    {
                        Padding = new Thickness(0, 5),
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            nameLabel,
                        }
                    };

                    return viewCell;
                }),
            };

            m_listView.ItemSelected += OnListItemSelected;

            m_header = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                HorizontalOptions = LayoutOptions.Center
            };
            m_buttonLayout = new RelativeLayout();

            m_previousButton = new Button
            {
                Text = "Previous",
            };
            m_previousButton.Clicked += OnPreviousButtonClicked;

            m_finishButton = new Button
            {
                Text = "Finish",
            };
            m_finishButton.Clicked += OnFinishButtonClicked;
            // Finish starts disabled, and only SetupSelector enables it, once the AcesSelector
            // reports no further selector.
            m_finishButton.IsEnabled = false;

            // Runs before the children are added, so the header and list already hold the first
            // selector's content.
            SetupNextSelector();

            Padding = new Thickness(10, Device.OnPlatform(20, 0, 0), 10, 5);

            // Previous sits at x 0 with half the parent's width, and Finish starts at the halfway
            // point with the same width; a 400-wide parent gives two 200-wide buttons at x 0 and x
            // 200.
            m_buttonLayout.Children.Add(m_previousButton,
                                        Constraint.Constant(0),
                                        null,
                                        Constraint.RelativeToParent((parent) =>
                                        {
                                            return parent.Width / 2;
                                        }),
                                        null);

            m_buttonLayout.Children.Add(m_finishButton,
                                        Constraint.RelativeToParent((parent) =>
                                        {
                                            return parent.Width / 2;
                                        }),
                                        null,
                                        Constraint.RelativeToParent((parent) =>
                                        {
                                            return parent.Width / 2;
                                        }),
                                        null);

            Children.Add(m_header);
            Children.Add(m_listView);
            Children.Add(m_buttonLayout);
        }

        void OnPreviousButtonClicked(object sender, EventArgs e)
        {
            var prevSelector = m_acesSelector.GetPreviousUserSelector();

            if (prevSelector != null)
            {
                SetupSelector(prevSelector);
                // Stepping back leaves a selector still to answer, so Finish is disabled again
                // even if the end had been reached.
                m_finishButton.IsEnabled = false;
            }
        }

        void OnFinishButtonClicked(object sender, EventArgs e)
        {
            var coreSelections = new List<Dictionary<string, int>>();
            // The list passed by ref is filled by GetCoreSelectors before it reaches the callback.
            m_acesSelector.GetCoreSelectors(ref coreSelections);
            m_doneCallback(coreSelections);
        }

        void OnListItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            SelectorDetails selectedItem = (SelectorDetails)e.SelectedItem;
            // A null selected item records nothing.
            if (selectedItem == null)
                return;
            // Stores the choice under the selector now on screen, before SetupNextSelector
            // replaces m_currentSelector.
            m_acesSelector.SetSelection(m_currentSelector, selectedItem.id, selectedItem.Value);
            SetupNextSelector();
        }

        void SetupNextSelector()
        {
            var nextSelector = m_acesSelector.GetNextUserSelector();
            SetupSelector(nextSelector);
        }

        void SetupSelector(String selector)
        {
            // The same List instance is reused and raises no change notifications, so the source
            // is detached here and reattached after refilling to make the ListView show the new
            // options.
            m_listView.ItemsSource = null;
            m_list.Clear();

            m_currentSelector = selector;

            m_header.Text = (m_currentSelector == null) ? "Done" : m_currentSelector;

            if (m_currentSelector != null)
            {
                List<int> ids = new List<int>();
                List<string> values = new List<string>();
                // ids and values are parallel lists, with index i of each forming one row; ids [3,
                // 7] with values ["A", "B"] give rows (3, "A") and (7, "B").
                m_acesSelector.GetListOfOptionsForSelector(m_currentSelector, out ids, out values);

                for (int i = 0; i < ids.Count; i++)
                {
                    m_list.Add(new SelectorDetails(ids[i], values[i]));
                }
            }
            else
            {
                // A null selector means no choices remain; the list stays empty and only Finish or
                // Previous can act.
                m_finishButton.IsEnabled = true;
            }

            m_listView.ItemsSource = m_list;

            if (m_list.Count > 0)
            {
                // Brings the first option into view so a new list isn't shown at the old scroll
                // offset; skipped for the empty "Done" list.
                m_listView.ScrollTo(m_list[0], ScrollToPosition.MakeVisible, false);
            }
        }
    }
}
