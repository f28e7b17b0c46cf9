/*
 * Holds three counters and a list of MensagemPushUsuario. No code here derives the counters from
 * the list, so whoever fills this object has to keep them consistent.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{
    public class ResultMensagemPushUsuario : BaseDomain
    {
        private int iQtdNaoAberto;
        public int QtdNaoAberto
        {
            get => iQtdNaoAberto;
            set
            {
                // The counters start at 0, so assigning 0 on a fresh instance raises nothing.
                if (iQtdNaoAberto == value)
                    return;
                iQtdNaoAberto = value;
                OnPropertyChanged(nameof(QtdNaoAberto));
            }
        }


        private int iQtdRecebido;
        public int QtdRecebido
        {
            get => iQtdRecebido;
            set
            {
                // Each counter has its own equality check, so setting several counters raises one
                // notification per counter that actually changed.
                if (iQtdRecebido == value)
                    return;
                iQtdRecebido = value;
                OnPropertyChanged(nameof(QtdRecebido));
            }
        }

        private int iQtdAberto;
        public int QtdAberto
        {
            get => iQtdAberto;
            set
            {
                if (iQtdAberto == value)
                    return;
                iQtdAberto = value;
                OnPropertyChanged(nameof(QtdAberto));
            }
        }

        private List<MensagemPushUsuario> iMensagens;
        public List<MensagemPushUsuario> Mensagens
        {
            get => iMensagens;
            set
            {
                // List<T> uses reference equality, so items added or removed in place raise no
                // notification for Mensagens; only assigning a different list does.
                if (Equals(iMensagens, value))
                    return;
                iMensagens = value;
                OnPropertyChanged(nameof(Mensagens));
            }
        }


    }
}
