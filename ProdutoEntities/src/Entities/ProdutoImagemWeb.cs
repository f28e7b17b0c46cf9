/*
 * Image variant that carries only a URL beside the shared ids and flags of ProdutoImagemBase. Its
 * setter notifies only when the URL string changes.
 */
namespace ProdutoEntities.Entities
{
    public class ProdutoImagemWeb : ProdutoImagemBase
    {
        #region Propriedades

        private string _ImagemUrl;

        public string ImagemUrl
        {
            get => _ImagemUrl;
            set
            {
                if (_ImagemUrl == value)
                    return;

                _ImagemUrl = value;
                OnPropertyChanged(nameof(ImagemUrl));
            }
        }

        #endregion Propriedades
    }
}
