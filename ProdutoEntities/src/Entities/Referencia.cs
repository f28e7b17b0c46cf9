/*
 * Reference model using the same compare-then-notify setters as the other BaseDomain entities.
 * Field initialisers make a new instance count as not deleted and active. Tipo starts at 0, which
 * matches no named enumTipo member because that enum begins at 1. Nome and IdExterno compare
 * ordinally, so a change of case alone notifies.
 */
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class Referencia : BaseDomain
    {
        private int _IdReferencia;
        private string _Nome;
        private enumTipo _Tipo;
        private int _Ordem;
        private string _IdExterno;
        /// <summary>
        /// Both flags start set rather than null, so a reader sees false and true until a caller
        /// assigns null explicitly.
        /// </summary>
        private bool? _Excluido = false;
        private bool? _Ativo = true;

        public int IdReferencia
        {
            get
            {
                return _IdReferencia;
            }

            set
            {
                if (_IdReferencia == value)
                {
                    return;
                }

                _IdReferencia = value;
                OnPropertyChanged("IdReferencia");
            }
        }

        public string Nome
        {
            get
            {
                return _Nome;
            }

            set
            {
                if (string.Equals(_Nome, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Nome = value;
                OnPropertyChanged("Nome");
            }
        }

        public enumTipo Tipo
        {
            get
            {
                return _Tipo;
            }

            set
            {
                // Enum comparison is by underlying value, so assigning enumTipo.TEXTO after Texto
                // returns early, since both are 1.
                if (_Tipo == value)
                {
                    return;
                }

                _Tipo = value;
                OnPropertyChanged("Tipo");
            }
        }

        public int Ordem
        {
            get
            {
                return _Ordem;
            }

            set
            {
                if (_Ordem == value)
                {
                    // Ordem is a plain int with no range check; negative values and duplicates
                    // across instances are accepted.
                    return;
                }

                _Ordem = value;
                OnPropertyChanged("Ordem");
            }
        }

        public string IdExterno
        {
            get
            {
                return _IdExterno;
            }

            set
            {
                // Ordinal, case-sensitive comparison: going from "abc" to "ABC" notifies.
                if (string.Equals(_IdExterno, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _IdExterno = value;
                OnPropertyChanged("IdExterno");
            }
        }

        public bool? Excluido
        {
            get
            {
                return _Excluido;
            }

            set
            {
                // Nullable.Equals: false to null counts as a change and notifies; null to null
                // does not.
                if (System.Nullable.Equals(_Excluido, value))
                {
                    return;
                }

                _Excluido = value;
                OnPropertyChanged("Excluido");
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
    }
}
