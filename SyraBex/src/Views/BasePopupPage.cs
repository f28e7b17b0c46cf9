/*
 * Popup counterpart of BaseContentPage built on Rg.Plugins.Popup's PopupPage. It keeps the same
 * registry of views and moves focus on Entry completion through the shared EntryCompleted
 * extension, but does none of the layout coloring.
 */
using System;
using System.Collections.Generic;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using SyraBex.Views;
using SyraBex.ViewModels;

namespace SyraBex.Views
{
    public abstract class BasePopupPage : PopupPage, IBaseContentPage
    {
        public string Name => GetType().Name;

        public List<View> Views { get => _Views;
            private set
            {
                if (Equals(Views, value))
                {
                    return;
                }

                _Views = value;
                OnPropertyChanged();
            }
        }

        List<View> _Views = new List<View>();

        /// <summary>
        /// As in BaseContentPage, registration order decides which view receives focus next.
        /// </summary>
        public void AddView(View view)
        {
            if (view != null)
            {
                Views.Add(view);
            }
        }

        public IBaseViewModel GetViewModel() => BindingContext as IBaseViewModel;

        public void OnEntryCompleted(object sender, EventArgs e)
        {
            var view = sender as View;
            this.EntryCompleted(view);
        }

    }
}
