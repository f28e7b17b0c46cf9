/*
 * Image variant holding inline Base64 data and its extension but no URL, built on the shared ids
 * and flags of ProdutoImagemBase. Setters notify only when the value changes.
 */
namespace ProdutoEntities.Entities
{
    public class ProdutoImagemAdm : ProdutoImagemBase
    {
        #region Propriedades

        private string _ImagemBase64;

        public string ImagemBase64
        {
            get => _ImagemBase64;
            set
            {
                // Null equals null in this comparison, so clearing an already empty image does
                // nothing.
                if (_ImagemBase64 == value)
                    return;

                _ImagemBase64 = value;
                OnPropertyChanged(nameof(ImagemBase64));
            }
        }

        private string _ImagemExt;

        public string ImagemExt
        {
            get => _ImagemExt;
            set
            {
                if (_ImagemExt == value)
                    return;

                _ImagemExt = value;
                OnPropertyChanged(nameof(ImagemExt));
            }
        }

        #endregion Propriedades
    }
}
