/*
 * Groups a MensagemPushFiltro, a list of MensagemPush and a ConfiguracaoPagina. Each property
 * raises OnPropertyChanged only when it is replaced by an unequal value.
 */
using System.Collections.Generic;
using UsuarioEntities.Settings;
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{ 
    public class ResultMensagemPushFiltro : BaseDomain
    {
        private MensagemPushFiltro iFiltro;
        public MensagemPushFiltro Filtro
        {
            get => iFiltro;
            set
            {
                // object.Equals defers to the filter's own Equals, so swapping in an instance that
                // compares equal raises no notification.
                if (Equals(iFiltro, value))
                    return;
                iFiltro = value;
                OnPropertyChanged(nameof(Filtro));
            }
        }

        private List<MensagemPush> iMensagens;
        public List<MensagemPush> Mensagens
        {
            get => iMensagens;
            set
            {
                // List<T> uses reference equality, so reassigning the same list, or adding to it
                // in place, raises nothing; only a different list instance does.
                if (Equals(iMensagens, value))
                    return;
                iMensagens = value;
                OnPropertyChanged(nameof(Mensagens));
            }
        }

        private ConfiguracaoPagina iConfiguracao;
        public ConfiguracaoPagina Configuracao
        {
            get => iConfiguracao;
            set
            {
                if (Equals(iConfiguracao, value))
                    return;
                iConfiguracao = value;
                OnPropertyChanged(nameof(Configuracao));
            }
        }
    }
}
