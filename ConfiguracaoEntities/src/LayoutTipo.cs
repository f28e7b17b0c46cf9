/*
 * Describes one layout value: Valor and Descricao strings classed by enumTipo as Cor, Imagem or
 * Texto, with nullable partner and user ids. Setters store the value and then notify through
 * OnPropertyChanged only on a real change.
 */
using System;
using SyraBex.Core.Domain;

namespace ConfiguracaoEntities.Entities
{
    public class LayoutTipo : BaseDomain
    {
        private int _idLayoutTipoValores;
        private string _valor;
        private string _descricao;
        /// <summary>
        /// Starts at 0, which matches no enumTipo member because the enum begins at 1; setting 0 on
        /// a fresh instance raises nothing.
        /// </summary>
        private enumTipo _tipo;
        /// <summary>
        /// Both ids start at 0, not null, so assigning null is a change and notifies, while
        /// assigning 0 first does not.
        /// </summary>
        private int? _idParceiro = 0;
        private int? _idUsuario = 0;
        public int IdLayoutTipoValores
        {
            get => _idLayoutTipoValores;
            set
            {
                if (_idLayoutTipoValores == value)
                {
                    return;
                }
                _idLayoutTipoValores = value;
                OnPropertyChanged(nameof(IdLayoutTipoValores));
            }
        }

        public string Valor
        {
            get => _valor;
            set
            {
                if (string.Equals(_valor, value, StringComparison.Ordinal))
                {
                    return;
                }
                _valor = value;
                OnPropertyChanged(nameof(Valor));
            }
        }

        public string Descricao
        {
            get => _descricao;
            set
            {
                if (string.Equals(_descricao, value, StringComparison.Ordinal))
                {
                    return;
                }
                _descricao = value;
                OnPropertyChanged(nameof(Descricao));
            }
        }

        public enumTipo Tipo
        {
            get => _tipo;
            set
            {
                if (_tipo == value)
                {
                    return;
                }
                _tipo = value;
                OnPropertyChanged(nameof(Tipo));
            }
        }

        public int? IdParceiro
        {
            get => _idParceiro;
            set
            {
                // Lifted comparison on int?: null == null is equal, while 0 versus null is
                // unequal.
                if (_idParceiro == value)
                {
                    return;
                }
                _idParceiro = value;
                OnPropertyChanged(nameof(IdParceiro));
            }
        }

        public int? IdUsuario
        {
            get => _idUsuario;
            set
            {
                if (_idUsuario == value)
                {
                    return;
                }
                _idUsuario = value;
                OnPropertyChanged(nameof(IdUsuario));
            }
        }
    }

    /// <summary>
    /// Values start at 1; casting any other int, for example (enumTipo)4, still compiles and is
    /// stored as is.
    /// </summary>
    public enum enumTipo
    {
        Cor = 1,
        Imagem = 2,
        Texto = 3
    }
}
