/*
 * Holds the fields entered when registering a product: category, name, description, image with its
 * extension, price and an optional active flag. Unlike ProdutoAlteracaoOLD, it carries no
 * IdProduto, and it also requires an image. Each setter calls OnPropertyChanged only when the
 * value changes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class ProdutoCadastroOLD : BaseDomain
    {
        #region Propriedades

        private string _Categoria;

        public string Categoria
        {
            get => _Categoria;
            set
            {
                if (_Categoria == value)
                    return;

                _Categoria = value;
                OnPropertyChanged(nameof(Categoria));
            }
        }

        private string _Nome;

        [Required(ErrorMessage = "Nome do produto")]
        public string Nome
        {
            get => _Nome;
            set
            {
                if (_Nome == value)
                    return;

                _Nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }

        private string _Descricao;

        public string Descricao
        {
            get => _Descricao;
            set
            {
                if (_Descricao == value)
                    return;

                _Descricao = value;
                OnPropertyChanged(nameof(Descricao));
            }
        }

        private string _Imagem;

        /// <summary>
        /// Required fails for null, empty or whitespace-only image strings, so a registration
        /// cannot pass validation without image data.
        /// </summary>
        [Required(ErrorMessage = "Imagem no produto")]
        public string Imagem
        {
            get => _Imagem;
            set
            {
                if (_Imagem == value)
                    return;

                _Imagem = value;
                OnPropertyChanged(nameof(Imagem));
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

        private decimal _Preco;

        /// <summary>
        /// A decimal is never null, so Required here always passes. The Range check rejects any
        /// price below 0.01, such as 0 or 0.009, with the message shown.
        /// </summary>
        [Required(ErrorMessage = "Preço do produto")]
        [Range(0.01, 7.922816251426434e+28, ErrorMessage = "O preço precisa ser maior do que 0.")]
        public decimal Preco
        {
            get => _Preco;
            set
            {
                if (_Preco == value)
                    return;

                _Preco = value;
                OnPropertyChanged(nameof(Preco));
            }
        }

        /// <summary>
        /// Left null until set. The guard treats null and false as different values, so switching
        /// between them notifies.
        /// </summary>
        private bool? _Ativo;

        public bool? Ativo
        {
            get => _Ativo;
            set
            {
                if (_Ativo == value)
                    return;

                _Ativo = value;
                OnPropertyChanged(nameof(Ativo));
            }
        }

        #endregion Propriedades
    }
}
