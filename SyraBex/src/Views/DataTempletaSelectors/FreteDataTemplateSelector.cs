using Xamarin.Forms;
using SyraBex.ViewModels;

namespace SyraBex.Views.DataTempletaSelectors
{
    public class FreteDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TipoFreteTemplate { get; set; }
        public DataTemplate LabelTemplate { get; set; }
        public DataTemplate FreteTemplate { get; set; }
        public DataTemplate CliqueRetireTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The cast throws for any item that is not a FreteContainer.
            var freteC = (FreteContainer)item;
            switch (freteC.Tipo)
            {
                case FreteContainerType.TipoFrete:
                    return TipoFreteTemplate; 
                case FreteContainerType.Frete:
                    return FreteTemplate;
                case FreteContainerType.CliqueRetire:
                    return CliqueRetireTemplate;
            }

            // Every Tipo not matched above, including any added later, renders as a label row, so
            // LabelTemplate must be set.
            return LabelTemplate;
        }
    }
}
