/*
 * Bundles a set of UsuarioParceiro results with the paging configuration and the filter that
 * produced them, each exposed as a notifying property.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;
using UsuarioEntities.Settings;

namespace UsuarioEntities
{
    public class ResultadoFiltrarUsuarioParceiro : BaseDomain
    {
        private IEnumerable<UsuarioParceiro> _usuarios;
        private ConfiguracaoPagina _configuracao;
        private FiltroUsuarioParceiro _filtro;

        public IEnumerable<UsuarioParceiro> Usuarios
        {
            get { return _usuarios; }
            set
            {
                // object.Equals falls back to reference equality unless the type overrides Equals,
                // so assigning the same collection instance raises nothing, and changes made
                // inside the collection are never announced here.
                if (Equals(_usuarios, value)) return;
                _usuarios = value;
                OnPropertyChanged("Usuarios");
            }
        }

        public ConfiguracaoPagina Configuracao
        {
            get { return _configuracao; }
            set
            {
                if (Equals(_configuracao, value)) return;
                _configuracao = value;
                OnPropertyChanged("Configuracao");
            }
        }

        public FiltroUsuarioParceiro Filtro
        {
            get { return _filtro; }
            set
            {
                if (Equals(_filtro, value)) return;
                _filtro = value;
                OnPropertyChanged("Filtro");
            }
        }
    }
}
