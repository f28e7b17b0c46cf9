/*
 * Multi-line editor counterpart of the entry controls. It uses Material visuals on a transparent
 * background and, on binding-context changes, finds its enclosing page and registers with it.
 */
using SyraBex.Behaviors;
using SyraBex.Views;
using Xamarin.Forms;
using System;

namespace SyraBex.CustomControls
{
    public class ExtendedEditor : Editor, IPageEntry
    {
        public ExtendedEditor()
        {
            base.BindingContextChanged += ExtendedEntry_BindingContextChanged;
            base.Visual = VisualMarker.Material;
            base.BackgroundColor = Color.Transparent;
        }

        /// <summary>
        /// Each change that finds a page calls AddView and adds a new EditorCompletedBehavior, with
        /// no check for an earlier registration.
        /// </summary>
        private void ExtendedEntry_BindingContextChanged(object sender, EventArgs e)
        {
            Page = this.GetPage();
            if (Page == null)
                return;
            Page.AddView(this);

            Behaviors.Add(new EditorCompletedBehavior());
        }

        private IBaseContentPage m_Page;      
        public IBaseContentPage Page
        {
            get { return m_Page; }
            private set
            {
                if (System.Object.Equals(m_Page, value))
                    return;
                m_Page = value;
                OnPropertyChanged();
            }
        }
    }
}
