/*
 * Abstract base page. On iOS it respects the safe area, it clears the back-button title, and it
 * colors toolbar icons and the page background from a layout JSON stored in preferences each time
 * the toolbar items change. It also keeps a list of views that the EntryCompleted extension walks
 * to move focus when an Entry completes, and BasePopupPage shares that extension through
 * IBaseContentPage.
 */
using ProdutoEntities.Entities;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;
using System.Collections.Specialized;
using SyraBex.Models;
using SyraBex.ViewModels;
using SyraBex.CustomControls;
using Entry = Xamarin.Forms.Entry;

namespace SyraBex.Views
{
    public abstract class BaseContentPage : ContentPage, IBaseContentPage
    {
        List<View> _Views = new List<View>();

        public BaseContentPage()
        {
            // The safe-area setting applies only on iOS.
            On<iOS>().SetUseSafeArea(true);

            (ToolbarItems as ObservableCollection<ToolbarItem>).CollectionChanged += BaseContentPage_CollectionChanged;

            Xamarin.Forms.NavigationPage.SetBackButtonTitle(this, "");
        }

        private void BaseContentPage_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The stored layout is read and deserialized on every toolbar change. Null-conditional
            // access falls back to black icons and a white background when no layout or color is
            // stored.
            CustomLayout _customLayoutObject = JsonConvert.DeserializeObject<CustomLayout>(Preferences.Get("CustomLayoutObjectKey", ""));

            var _appColor = !string.IsNullOrEmpty(_customLayoutObject?.AppCorElementosTopBar) ? Color.FromHex(_customLayoutObject?.AppCorElementosTopBar) : Color.Black;
            var _appBackgroundColor = !string.IsNullOrEmpty(_customLayoutObject?.AppCorBackground) ? Color.FromHex(_customLayoutObject?.AppCorBackground) : Color.White;

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first added item is inspected, and only font-based icons are recolored.
                if (e.NewItems[0] is ToolbarItem _item)
                {
                    if (_item.IconImageSource is FontImageSource fontImageSource)
                    {
                        fontImageSource.Color = _appColor;
                    }
                }
            }
            // The background is applied on any collection change, removals included, but only when
            // a background color is stored.
            if (!string.IsNullOrEmpty(_customLayoutObject?.AppCorBackground))
            {
                BackgroundColor = _appBackgroundColor;
            }
        }

        public string Name => GetType().Name;

        public List<View> Views
        {
            get => _Views;
            private set
            {
                // The setter is private, and assigning the same list raises no change
                // notification.
                if (Equals(Views, value))
                {
                    return;
                }

                _Views = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Registration order matters, because EntryCompleted takes the first matching view in list
        /// order, not the one with the lowest TabIndex.
        /// </summary>
        public void AddView(View view)
        {
            if (view != null)
            {
                Views.Add(view);
            }
        }

        public IBaseViewModel GetViewModel() => BindingContext as IBaseViewModel;

        /// <summary>
        /// The sender is cast to View and passed on, so this handler is meant for Completed events
        /// of views registered through AddView.
        /// </summary>
        public void OnEntryCompleted(object sender, EventArgs e)
        {
            var view = sender as View;
            this.EntryCompleted(view);
        }
    }

    public static class BaseContentPageExtensions
    {
        /// <summary>
        /// Moves focus to the first registered, enabled view whose TabIndex is at least one above
        /// the sender's. Example: with sender TabIndex 2 and views registered with TabIndex 5 then
        /// 3, the view with 5 is focused. If nothing matches, focus stays put.
        /// </summary>
        public static void EntryCompleted(this IBaseContentPage page, View entry)
        {
            var _index = entry.TabIndex + 1;

            var _view = page.Views.FirstOrDefault(view => view.TabIndex >= _index && view.IsEnabled);

            if (_view != null)
            {
                _view.Focus();

                // On an Entry, the cursor is placed at the start when the text is empty and at the
                // end otherwise.
                if (_view is Entry _entry)
                {
                    if (string.IsNullOrEmpty(_entry.Text))
                    {
                        _entry.CursorPosition = 0;
                    }
                    else
                    {
                        _entry.CursorPosition = _entry.Text.Length;

                        if (_entry is NumberEntry)
                        {
                            _entry.CursorPosition = _entry.Text.Length;
                        }
                    }
                }
            }
        }
    }
}
