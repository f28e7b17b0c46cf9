using Xamarin.Forms;
using ProdutoEntities.Entities;
using SyraBex.Models.Produto;

namespace SyraBex.Views.DataTemplateSelectors
{
    public class VariacoesProdutoDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ColorTemplate { get; set; }
        public DataTemplate TextTemplate { get; set; }
        public DataTemplate ImageTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Throws on a non-Variacao item, or when item or Referencias is null.
            var tipo = ((Variacao)item).Referencias.Tipo;
            switch (tipo)
            {
                // TEXTO breaks out so it shares the final return with any unlisted kind; both get
                // TextTemplate.
                case enumTipo.TEXTO:                    
                    break;
                case enumTipo.COR:
                    return ColorTemplate;
                case enumTipo.IMAGEM:
                    return ImageTemplate;                    
            }
            return TextTemplate;
        }
    }
}
