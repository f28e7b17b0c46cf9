/*
 * Extends Categoria with a Selected flag for list selection, notifying through the base class only
 * when the value actually changes.
 */
using CalbeMex.Entities;
using ProdutoEntities.Entities;
using SyraBex.Models;
using Xamarin.Forms;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class CategoriaSelectable : Categoria
    {
        private bool selected;

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                if (this.selected == value)
                    return;

                this.selected = value;

                // The property name is passed as a literal string, so renaming Selected requires
                // changing this text too.
                base.OnPropertyChanged("Selected");
            }
        }
    }
}
