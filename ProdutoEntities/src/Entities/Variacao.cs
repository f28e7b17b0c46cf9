/*
 * Variation model with compare-then-notify setters like the other BaseDomain entities. It carries
 * its reference three ways: IdReferencia as an int, Referencias as an object and NomeReferencia as
 * a string. No setter here copies one into another, so a caller that changes one must update the
 * others itself. Tipo is nullable here, unlike in Referencia, and the Excluido and Ativo flags
 * start false and true.
 */
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class Variacao : BaseDomain
    {
        private int _IdVariacao;
        private int _IdReferencia;
        private string _Nome;
        private string _Valor;
        private string _ImagemExt;
        /// <summary>
        /// Starts false rather than null, just as Ativo below starts true, so a new variation reads
        /// as not deleted and active.
        /// </summary>
        private bool? _Excluido = false;
        private string _IdExterno;
        private int _Ordem;
        private bool? _Ativo = true;
        /// <summary>
        /// Held independently of _IdReferencia; nothing links the object's IdReferencia to that
        /// field.
        /// </summary>
        private Referencia _Referencias;
        /// <summary>
        /// Nullable, so a new variation has no type rather than the enum's unnamed 0.
        /// </summary>
        private enumTipo? _Tipo;
        private string _NomeReferencia;

        public int IdVariacao
        {
            get
            {
                return _IdVariacao;
            }

            set
            {
                if (_IdVariacao == value)
                {
                    return;
                }

                _IdVariacao = value;
                OnPropertyChanged("IdVariacao");
            }
        }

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
                // Only this field changes; Referencias and NomeReferencia keep their old values.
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

        public string Valor
        {
            get
            {
                return _Valor;
            }

            set
            {
                // Ordinal, case-sensitive: going from "Azul" to "azul" notifies.
                if (string.Equals(_Valor, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Valor = value;
                OnPropertyChanged("Valor");
            }
        }

        public string ImagemExt
        {
            get
            {
                return _ImagemExt;
            }

            set
            {
                if (string.Equals(_ImagemExt, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _ImagemExt = value;
                OnPropertyChanged("ImagemExt");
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
                if (System.Nullable.Equals(_Excluido, value))
                {
                    return;
                }

                _Excluido = value;
                OnPropertyChanged("Excluido");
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
                if (string.Equals(_IdExterno, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _IdExterno = value;
                OnPropertyChanged("IdExterno");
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
                // Plain int with no range check, so negative or repeated positions are accepted.
                if (_Ordem == value)
                {
                    return;
                }

                _Ordem = value;
                OnPropertyChanged("Ordem");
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
                // Going from the initial true to null notifies, because Nullable.Equals treats
                // them as different.
                if (System.Nullable.Equals(_Ativo, value))
                {
                    return;
                }

                _Ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        public Referencia Referencias
        {
            get
            {
                return _Referencias;
            }

            set
            {
                // object.Equals: two nulls are equal; otherwise Referencia's Equals decides, and
                // that comes from BaseDomain or object, since Referencia itself declares none.
                if (object.Equals(_Referencias, value))
                {
                    return;
                }

                _Referencias = value;
                OnPropertyChanged("Referencias");
            }
        }

        public enumTipo? Tipo
        {
            get
            {
                return _Tipo;
            }

            set
            {
                // Nullable.Equals on the enum: null to Texto notifies, while Texto to TEXTO
                // returns early because both are 1.
                if (System.Nullable.Equals(_Tipo, value))
                {
                    return;
                }

                _Tipo = value;
                OnPropertyChanged("Tipo");
            }
        }

        public string NomeReferencia
        {
            get
            {
                return _NomeReferencia;
            }

            set
            {
                // Ordinal comparison: null and an empty string differ, so going from null to ""
                // notifies.
                if (string.Equals(_NomeReferencia, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _NomeReferencia = value;
                OnPropertyChanged("NomeReferencia");
            }
        }
    }
}
