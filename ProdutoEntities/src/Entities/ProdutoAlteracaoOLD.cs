/*
 * Holds a product's editable fields as a BaseDomain object: id, category, name, description, image
 * with its extension, price and an optional active flag. Each property setter compares the new
 * value with its backing field and returns early when they are equal. The inherited
 * OnPropertyChanged therefore runs only on a real change, and with that property's own name. Data
 * annotations on Nome and Preco carry the validation rules, but nothing in this class runs them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class ProdutoAlteracaoOLD : BaseDomain
    {
        #region Propriedades

        private int _IdProduto;

        public int IdProduto
        {
            get => _IdProduto;
            set
            {
                // The equality guard stops a re-assignment of the same id from raising a
                // notification; every setter below uses the same pattern.
                if (_IdProduto == value)
                    return;

                _IdProduto = value;
                OnPropertyChanged(nameof(IdProduto));
            }
        }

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

        /// <summary>
        /// Required rejects null, empty and whitespace-only names with this message.
        /// </summary>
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
        /// Required never fails on a decimal because it cannot be null, so Range is what rejects
        /// values. For example, 0 and 0.005 fail and 0.01 passes; the upper bound is roughly
        /// decimal's maximum.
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
        /// Nullable, so the flag has a third, unset state. Null equals null in the guard, so
        /// setting null twice notifies only once.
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
