/*
 * Flattens one permission together with its group into a single row: group id and name, permission
 * id, name and numeric code, a menu flag, a parent permission id, an icon and a link. Each setter
 * compares the new value with the stored one and calls OnPropertyChanged with the property name
 * only when they differ. Strings compare ordinally and numbers and flags with ==.
 */
using System;
using SyraBex.Core.Domain;
namespace UsuarioEntities
{
    public class PermissaoUsuario : BaseDomain
    {
        private int _IdGrupo;
        private string _NomeGrupo;
        private int _IdPermissao;
        private string _NomePermissao;
        /// <summary>
        /// A separate integer from IdPermissao; neither is derived from the other here.
        /// </summary>
        private int _CodigoPermissao;
        /// <summary>
        /// Defaults to false, so an entry is not flagged for the menu unless set.
        /// </summary>
        private bool _ExibeMenu;
        /// <summary>
        /// Being a plain int it cannot be null; it stays 0 when never assigned.
        /// </summary>
        private int _IdPermissaoPai;
        private string _Icone;
        private string _Link;

        public int IdGrupo
        {
            get { return _IdGrupo; }
            set
            {
                if (_IdGrupo == value) return;
                _IdGrupo = value;
                OnPropertyChanged("IdGrupo");
            }
        }

        public string NomeGrupo
        {
            get { return _NomeGrupo; }
            set
            {
                if (string.Equals(_NomeGrupo, value, System.StringComparison.Ordinal)) return;
                _NomeGrupo = value;
                OnPropertyChanged("NomeGrupo");
            }
        }

        public int IdPermissao
        {
            get { return _IdPermissao; }
            set
            {
                if (_IdPermissao == value) return;
                _IdPermissao = value;
                OnPropertyChanged("IdPermissao");
            }
        }

        public string NomePermissao
        {
            get { return _NomePermissao; }
            set
            {
                if (string.Equals(_NomePermissao, value, System.StringComparison.Ordinal)) return;
                _NomePermissao = value;
                OnPropertyChanged("NomePermissao");
            }
        }

        public int CodigoPermissao
        {
            get { return _CodigoPermissao; }
            set
            {
                if (_CodigoPermissao == value) return;
                _CodigoPermissao = value;
                OnPropertyChanged("CodigoPermissao");
            }
        }

        public bool ExibeMenu
        {
            get { return _ExibeMenu; }
            set
            {
                if (_ExibeMenu == value) return;
                _ExibeMenu = value;
                OnPropertyChanged("ExibeMenu");
            }
        }

        public int IdPermissaoPai
        {
            get { return _IdPermissaoPai; }
            set
            {
                if (_IdPermissaoPai == value) return;
                _IdPermissaoPai = value;
                OnPropertyChanged("IdPermissaoPai");
            }
        }

        public string Icone
        {
            get { return _Icone; }
            set
            {
                if (string.Equals(_Icone, value, System.StringComparison.Ordinal)) return;
                _Icone = value;
                OnPropertyChanged("Icone");
            }
        }

        public string Link
        {
            get { return _Link; }
            set
            {
                // Ordinal and case-sensitive, so "/Home" and "/home" count as different links.
                if (string.Equals(_Link, value, System.StringComparison.Ordinal)) return;
                _Link = value;
                OnPropertyChanged("Link");
            }
        }
    }
}
