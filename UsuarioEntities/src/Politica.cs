/*
 * Models a policy text with a lifecycle. The parameterised constructor creates an unpublished
 * draft, AlterarTexto edits only while unpublished, Publicar publishes and activates, and Ativar
 * and Inativar toggle the active flag. Every state property except Id has a private setter, so
 * these members are the only way to change it, and each method stamps DataAlteracao with
 * DateTime.Now.
 */
namespace UsuarioEntities
{
    using System;

    using SyraBex.Core.Domain;

    public class Politica : BaseDomain
    {
        private int _Id;
        private string _Texto;
        private bool _Ativo;
        private DateTime _DataCadastro;
        private DateTime _DataAlteracao;
        private bool _Publicada;

        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                OnPropertyChanged("Id");
            }
        }

        public string Texto
        {
            get { return _Texto; }
            private set
            {
                if (string.Equals(_Texto, value, StringComparison.Ordinal)) return;
                _Texto = value;
                OnPropertyChanged("Texto");
            }
        }

        public bool Ativo
        {
            get { return _Ativo; }
            private set
            {
                if (_Ativo == value) return;
                _Ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        public DateTime DataCadastro
        {
            get { return _DataCadastro; }
            private set
            {
                if (DateTime.Equals(_DataCadastro, value)) return;
                _DataCadastro = value;
                OnPropertyChanged("DataCadastro");
            }
        }

        public DateTime DataAlteracao
        {
            get { return _DataAlteracao; }
            private set
            {
                if (DateTime.Equals(_DataAlteracao, value)) return;
                _DataAlteracao = value;
                OnPropertyChanged("DataAlteracao");
            }
        }

        public bool Publicada
        {
            get { return _Publicada; }
            private set
            {
                if (_Publicada == value) return;
                _Publicada = value;
                // Rascunho is derived from Publicada, so its change is announced together with
                // Publicada's.
                OnPropertyChanged("Rascunho");
                OnPropertyChanged("Publicada");
            }
        }

        public bool Rascunho => !Publicada;


        /// <summary>
        /// new Politica() binds here, not to the optional-parameter constructor, leaving both dates
        /// at DateTime.MinValue and Texto null.
        /// </summary>
        public Politica()
        {
        }

        public Politica(int? id = null, string texto = null)
        {
            if (id != null) Id = id.Value;
            Texto = texto;
            // Two separate DateTime.Now reads, so the two dates can differ slightly.
            DataCadastro = DateTime.Now;
            DataAlteracao = DateTime.Now;
            // The field is already false, so this raises no notification; Ativo is also left
            // false.
            Publicada = false;
        }

        public void AlterarTexto(string novoTexto)
        {
            // Once published the text is frozen: the method throws before touching Texto or
            // DataAlteracao.
            if (Publicada) throw new Exception("Não é possível alterar o texto de uma Política publicada.");
            Texto = novoTexto;
            DataAlteracao = DateTime.Now;
        }

        public void Inativar()
        {
            // No publication check here, and DataAlteracao moves even if the policy is already
            // inactive.
            Ativo = false;
            DataAlteracao = DateTime.Now;
        }

        public void Ativar()
        {
            Ativo = true;
            DataAlteracao = DateTime.Now;
        }

        public void Publicar()
        {
            // Also forces Ativo to true; no method sets Publicada back to false.
            Publicada = true;
            Ativo = true;
            DataAlteracao = DateTime.Now;
        }

    }
}
