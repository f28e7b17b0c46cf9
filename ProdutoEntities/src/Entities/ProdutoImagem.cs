/*
 * Product image that can carry the picture in three forms at once: Base64 text, its file extension
 * and a URL. These sit on top of the ids, main flag and order from ProdutoImagemBase. Each setter
 * calls OnPropertyChanged only when the string actually changes.
 */
namespace ProdutoEntities.Entities
{
    public class ProdutoImagem : ProdutoImagemBase
    {
        #region Propriedades

        private string _ImagemBase64;

        public string ImagemBase64
        {
            get => _ImagemBase64;
            set
            {
                // Compares string contents, so re-assigning the same Base64 text raises no
                // notification.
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
