/*
 * Extends Referencia with a bindable Variations list; the setter raises a change only when a
 * different SelectedItems reference is assigned.
 */
using ProdutoEntities.Entities;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class ReferenciaFiltro : Referencia
    {
        SelectedItems _Variations;

        public SelectedItems Variations
        {
            get => _Variations;
            set
            {
                // SelectedItems does not override Equals here, so this is a reference check and
                // edits inside the same list raise nothing.
                if (Equals(_Variations, value)) return;
                _Variations = value;
                OnPropertyChanged(nameof(Variations));
            }
        }
    }
}
