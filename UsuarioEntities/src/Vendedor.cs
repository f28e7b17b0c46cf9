/*
 * Models a Vendedor account with ids, contact data checked by DataAnnotations, an Ativo flag,
 * discount fields and an integer NivelAcesso, which Permissoes expands into NivelAcessoUsuario
 * values. Setters store and notify only on a change. The NivelAcesso setter also announces
 * Permissoes, which has no field and is recomputed on every read. Validation attributes act only
 * when a validator is run over the object, not inside the setters, so any value can be assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains.Security;

namespace UsuarioEntities
{
    public class Vendedor : BaseDomain
    {
        private int _idUsuario;
        public int IdUsuario
        {
            get { return _idUsuario; }
            set
            {
                if (_idUsuario == value) return;
                _idUsuario = value;
                OnPropertyChanged("IdUsuario");
            }
        }

        private int _idPerfilUsuario;
        /// <summary>
        /// Required rejects only null, so on an int it never fails. A value of 0 passes, and the
        /// same holds for IdUsuarioProprietario.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Id do Perfil Usuário é obrigatório")]
        public int IdPerfilUsuario
        {
            get { return _idPerfilUsuario; }
            set
            {
                if (_idPerfilUsuario == value) return;
                _idPerfilUsuario = value;
                OnPropertyChanged("IdPerfilUsuario");
            }
        }

        private int _idUsuarioProprietario;
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Id do Usuário Proprietário é obrigatório")]
        public int IdUsuarioProprietario
        {
            get { return _idUsuarioProprietario; }
            set
            {
                if (_idUsuarioProprietario == value) return;
                _idUsuarioProprietario = value;
                OnPropertyChanged("IdUsuarioProprietario");
            }
        }

        private string _nome;
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Nome é obrigatório")]
        public string Nome
        {
            get { return _nome; }
            set
            {
                if (string.Equals(_nome, value)) return;
                _nome = value;
                OnPropertyChanged("Nome");
            }
        }

        private string _email;
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "E-mail é obrigatório")]
        [System.ComponentModel.DataAnnotations.EmailAddress(ErrorMessage = "Formato do E-mail Inválido")]
        public string Email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value)) return;
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        private string _telefone;
        /// <summary>
        /// Required also rejects empty or whitespace-only text. MinLength and MaxLength then bound
        /// Length to 14 or 15 characters, so values of 13 or 16 characters fail.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Telefone é obrigatório")]
        [System.ComponentModel.DataAnnotations.MinLength(14, ErrorMessage = "Tamanho mínimo do telefone é de 14 caracteres")]
        [System.ComponentModel.DataAnnotations.MaxLength(15, ErrorMessage = "Tamanho máximo do telefone é de 15 caracteres")]
        public string Telefone
        {
            get { return _telefone; }
            set
            {
                if (string.Equals(_telefone, value)) return;
                _telefone = value;
                OnPropertyChanged("Telefone");
            }
        }

        private bool _ativo;
        public bool Ativo
        {
            get { return _ativo; }
            set
            {
                if (_ativo == value) return;
                _ativo = value;
                OnPropertyChanged("Ativo");
            }
        }
        
        private int _nivelAcesso;
        public int NivelAcesso
        {
            get { return _nivelAcesso; }
            set
            {
                if (_nivelAcesso == value) return;
                _nivelAcesso = value;
                // Permissoes is derived from NivelAcesso and has no setter of its own, so a change
                // here must notify both names; Permissoes is raised first.
                OnPropertyChanged("Permissoes");
                OnPropertyChanged("NivelAcesso");
            }
        }

        private float _desconto;
        public float Desconto
        {
            get { return _desconto; }
            set
            {
                // Floats are compared exactly, so assigning NaN notifies every time because NaN
                // never equals itself.
                if (_desconto == value) return;
                _desconto = value;
                OnPropertyChanged("Desconto");
            }
        }

        private bool _habilitaDesconto;
        public bool HabilitaDesconto
        {
            get { return _habilitaDesconto; }
            set
            {
                if (_habilitaDesconto == value) return;
                _habilitaDesconto = value;
                OnPropertyChanged("HabilitaDesconto");
            }
        }

        /// <summary>
        /// Excluded from JSON, so only the numeric NivelAcesso is serialized and Permissoes is
        /// rebuilt from it.
        /// </summary>
        [JsonIgnore]
        public NivelAcessoUsuario[] Permissoes
        {
            get
            {
                var nivels = NivelAcesso;
                // A level of 0 or below (-1 marks nothing selected) is reported as read-only access
                // (Consultar) rather than as an empty set.
                if (nivels <= 0)
                    return new[] { NivelAcessoUsuario.Consultar };
                // Enum.GetValues returns the members sorted by their binary values, which lets
                // LastOrDefault pick the largest member that is not above the remainder.
                var nivelAcesso = (NivelAcessoUsuario[])System.Enum.GetValues(typeof(NivelAcessoUsuario));
                var result = new List<NivelAcessoUsuario>();
                // Splits the level greedily into members: each pass adds the largest member that
                // fits and subtracts it, until the remainder is 0. If the enum held 1, 2 and 4,
                // level 6 would give 4 then 2. If it held only 1 and 2, level 5 would give 2, 2,
                // 1, so a member may repeat.
                while (nivels != 0)
                {
                    var menor = nivelAcesso.LastOrDefault(p => (int)p <= nivels);
                    result.Add(menor);
                    nivels -= (int)menor;
                }
                // A new array is built on each read, so changes a caller makes to it do not touch
                // NivelAcesso.
                return result.ToArray();
            }
        }
    }
}
