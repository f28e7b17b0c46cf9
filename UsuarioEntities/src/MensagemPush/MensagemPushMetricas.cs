/*
 * Reports delivery results for one push message: its identifying fields, three counters for sent,
 * received and opened, and the list of recipients. The counters are plain ints set from outside.
 * No code here derives one counter from another or keeps them in order. As in the other entities,
 * each setter stores the value and calls OnPropertyChanged only when it differs from the current
 * one.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{
    public class MensagemPushMetricas : BaseDomain
    {
        /// <summary>
        /// Id of the message these metrics belong to; it stays 0 until set.
        /// </summary>
        int _idMensagemPush;
        int _idUsuario;
        string _titulo;
        string _descricao;
        DateTime _dataHoraEnvio;
        int _qtdEnviado;
        int _qtdRecebido;
        int _qtdAberto;
        List<Destinatario> _destinatarios;

        public int IdMensagemPush
        {
            get => _idMensagemPush;

            set
            {
                if (_idMensagemPush == value)
                {
                    return;
                }

                _idMensagemPush = value;
                OnPropertyChanged(nameof(IdMensagemPush));
            }
        }

        public int IdUsuario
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

        public string Titulo
        {
            get => _titulo;

            set
            {
                if (String.Equals(_titulo, value, StringComparison.Ordinal))
                {
                    return;
                }

                _titulo = value;
                OnPropertyChanged(nameof(Titulo));
            }
        }

        public string Descricao
        {
            get => _descricao;

            set
            {
                if (String.Equals(_descricao, value, StringComparison.Ordinal))
                {
                    return;
                }

                _descricao = value;
                OnPropertyChanged(nameof(Descricao));
            }
        }

        public DateTime DataHoraEnvio
        {
            get => _dataHoraEnvio;

            set
            {
                if (DateTime.Equals(_dataHoraEnvio, value))
                {
                    return;
                }

                _dataHoraEnvio = value;
                OnPropertyChanged(nameof(DataHoraEnvio));
            }
        }

        /// <summary>
        /// Count of sends. Nothing here keeps it non-negative or at least as large as QtdRecebido.
        /// </summary>
        public int QtdEnviado
        {
            get => _qtdEnviado;

            set
            {
                if (_qtdEnviado == value)
                {
                    return;
                }

                _qtdEnviado = value;
                OnPropertyChanged(nameof(QtdEnviado));
            }
        }

        public int QtdRecebido
        {
            get => _qtdRecebido;

            set
            {
                if (_qtdRecebido == value)
                {
                    return;
                }

                _qtdRecebido = value;
                OnPropertyChanged(nameof(QtdRecebido));
            }
        }

        public int QtdAberto
        {
            get => _qtdAberto;

            set
            {
                if (_qtdAberto == value)
                {
                    return;
                }

                _qtdAberto = value;
                OnPropertyChanged(nameof(QtdAberto));
            }
        }

        /// <summary>
        /// Recipients as Destinatario items; null until assigned.
        /// </summary>
        public List<Destinatario> Destinatarios
        {
            get => _destinatarios;

            set
            {
                // Reference comparison. Replacing the list with another instance notifies even if
                // the items match. Add or Remove on the current list goes through no setter and
                // raises nothing.
                if (object.Equals(_destinatarios, value))
                {
                    return;
                }

                _destinatarios = value;
                OnPropertyChanged(nameof(Destinatarios));
            }
        }
    }
}
