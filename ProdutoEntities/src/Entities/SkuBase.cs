/*
 * Shared base for Sku and SkuAdm, holding a SKU's identity and variation attributes: code, size,
 * model, two extra variation strings, colour, active flag and owning product id. Every setter
 * compares the value with its backing field and calls BaseDomain's OnPropertyChanged only on a
 * real change. The subclasses' own setters follow the same pattern, so listeners get one
 * notification stream for inherited and added properties alike. No constructor runs, so apart from
 * Ativo every field starts null or 0.
 */
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class SkuBase : BaseDomain
    {
        /// <summary>
        /// Nullable, so a new instance has no SKU id rather than 0; IdProduto below is a plain int
        /// and starts at 0.
        /// </summary>
        private int? _IdSku;
        private string _Codigo;
        private string _Tamanho;
        private string _Modelo;
        private string _VariacaoAdicional1;
        private string _VariacaoAdicional2;
        /// <summary>
        /// Initialised to true, so a new SKU reads as active until set otherwise.
        /// </summary>
        private bool? _Ativo = true;
        private Cor _Cor;
        private int _IdProduto;

        public int? IdSku
        {
            get
            {
                return _IdSku;
            }

            set
            {
                // Nullable.Equals: null to 0 notifies, and 0 to null notifies as well.
                if (System.Nullable.Equals(_IdSku, value))
                {
                    return;
                }

                _IdSku = value;
                OnPropertyChanged("IdSku");
            }
        }

        public string Codigo
        {
            get
            {
                return _Codigo;
            }

            set
            {
                // Ordinal comparison: "P" to "p" is a change, and null and an empty string differ.
                if (string.Equals(_Codigo, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Codigo = value;
                OnPropertyChanged("Codigo");
            }
        }

        public string Tamanho
        {
            get
            {
                return _Tamanho;
            }

            set
            {
                if (string.Equals(_Tamanho, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Tamanho = value;
                OnPropertyChanged("Tamanho");
            }
        }

        public string Modelo
        {
            get
            {
                return _Modelo;
            }

            set
            {
                if (string.Equals(_Modelo, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Modelo = value;
                OnPropertyChanged("Modelo");
            }
        }

        public string VariacaoAdicional1
        {
            get
            {
                return _VariacaoAdicional1;
            }

            set
            {
                if (string.Equals(_VariacaoAdicional1, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _VariacaoAdicional1 = value;
                OnPropertyChanged("VariacaoAdicional1");
            }
        }

        public string VariacaoAdicional2
        {
            get
            {
                return _VariacaoAdicional2;
            }

            set
            {
                if (string.Equals(_VariacaoAdicional2, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _VariacaoAdicional2 = value;
                OnPropertyChanged("VariacaoAdicional2");
            }
        }

        public bool? Ativo
        {
            get
            {
                return _Ativo;
            }

            set
            {
                if (System.Nullable.Equals(_Ativo, value))
                {
                    return;
                }

                _Ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        public Cor Cor
        {
            get
            {
                return _Cor;
            }

            set
            {
                // object.Equals is null-safe and otherwise defers to Cor's own Equals, so that
                // type decides whether a new colour notifies.
                if (object.Equals(_Cor, value))
                {
                    return;
                }

                _Cor = value;
                OnPropertyChanged("Cor");
            }
        }

        public int IdProduto
        {
            get
            {
                return _IdProduto;
            }

            set
            {
                // Plain int comparison; assigning 0 to a new instance returns early because the
                // field already starts at 0.
                if (_IdProduto == value)
                {
                    return;
                }

                _IdProduto = value;
                OnPropertyChanged("IdProduto");
            }
        }
    }
}
