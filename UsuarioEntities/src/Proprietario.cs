/*
 * Holds one owner's registration data as a change-notifying entity. Each setter compares the
 * incoming value with its backing field, stores it only when it differs, and then calls the
 * inherited OnPropertyChanged with the property's name. Status is not stored: it is derived from
 * Ativo, so the Ativo setter announces both names. IsValid reads the current values and reports
 * whether the contact fields and the document matching TipoPessoa are filled. No setter calls
 * IsValid, so an instance can hold incomplete data until a caller checks it.
 */
using UsuarioEntities.Attributes;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
	public class Proprietario : BaseDomain
	{
		private int _idUsuario;
		private int _idParceiro;
		private string _nome;
		private string _nomeComercial;
		private string _email;
		private string _foto;
		private string _telefone;
		private bool _habilitarCompraOnLine;
		private bool _habilitarRetirarNaLoja;
		private bool _habilitarRetirarOnline;
		private string _segmento;
		private string _estado;
		private string _cidade;
		private string _complemento;
		private string _bairro;
		private string _numero;
		private string _cep;
		private string _endereco;
		private bool _habilitarManutencaoEstoque;
		private string _cpf;
		private string _cnpj;
		/// <summary>
		/// Starts as 'F', so a newly built instance is treated as that type by IsValid and needs a
		/// CPF before it passes; assigning null lifts both document checks.
		/// </summary>
		private char? _tipoPessoa = 'F';
		private string _idExterno;
		private bool _ativo;
		private System.DateTime? _ultimoAcesso;

		public int IdUsuario
		{
			get { return _idUsuario; }
			set
			{
				// Returning before the assignment means setting the same id again raises no change
				// notification; every setter in the class follows this guard, store, notify order.
				if (_idUsuario == value) return;
				_idUsuario = value;
				OnPropertyChanged("IdUsuario");
			}
		}

		/// <summary>
		/// IgnoreCompare(true) marks this property, as it does the Habilitar flags, Segmento and
		/// Status below; nothing inside this class reads the marking.
		/// </summary>
		[IgnoreCompare(true)]
		public int IdParceiro
		{
			get { return _idParceiro; }
			set
			{
				if (_idParceiro == value) return;
				_idParceiro = value;
				OnPropertyChanged("IdParceiro");
			}
		}

		public string Nome
		{
			get { return _nome; }
			set
			{
				// Ordinal comparison is case-sensitive and null-aware: null to null is skipped,
				// while "abc" to "ABC" or null to "" stores and notifies.
				if (string.Equals(_nome, value, System.StringComparison.Ordinal)) return;
				_nome = value;
				OnPropertyChanged("Nome");
			}
		}

		public string NomeComercial
		{
			get { return _nomeComercial; }
			set
			{
				if (string.Equals(_nomeComercial, value, System.StringComparison.Ordinal)) return;
				_nomeComercial = value;
				OnPropertyChanged("NomeComercial");
			}
		}
		
		public string Email
		{
			get { return _email; }
			set
			{
				if (string.Equals(_email, value, System.StringComparison.Ordinal)) return;
				_email = value;
				OnPropertyChanged("Email");
			}
		}

		public string Foto
		{
			get { return _foto; }
			set
			{
				if (string.Equals(_foto, value, System.StringComparison.Ordinal)) return;
				_foto = value;
				OnPropertyChanged("Foto");
			}
		}

		public string Telefone
		{
			get { return _telefone; }
			set
			{
				if (string.Equals(_telefone, value, System.StringComparison.Ordinal)) return;
				_telefone = value;
				OnPropertyChanged("Telefone");
			}
		}

		[IgnoreCompare(true)]
		public bool HabilitarCompraOnLine
		{
			get { return _habilitarCompraOnLine; }
			set
			{
				if (_habilitarCompraOnLine == value) return;
				_habilitarCompraOnLine = value;
				OnPropertyChanged("HabilitarCompraOnLine");
			}
		}

		[IgnoreCompare(true)]
		public bool HabilitarRetirarNaLoja
		{
			get { return _habilitarRetirarNaLoja; }
			set
			{
				if (_habilitarRetirarNaLoja == value) return;
				_habilitarRetirarNaLoja = value;
				OnPropertyChanged("HabilitarRetirarNaLoja");
			}
		}

		[IgnoreCompare(true)]
		public bool HabilitarRetirarOnline
		{
			get { return _habilitarRetirarOnline; }
			set
			{
				if (_habilitarRetirarOnline == value) return;
				_habilitarRetirarOnline = value;
				OnPropertyChanged("HabilitarRetirarOnline");
			}
		}

		[IgnoreCompare(true)]
		public string Segmento
		{
			get { return _segmento; }
			set
			{
				if (string.Equals(_segmento, value, System.StringComparison.Ordinal)) return;
				_segmento = value;
				OnPropertyChanged("Segmento");
			}
		}

		public string Estado
		{
			get { return _estado; }
			set
			{
				if (string.Equals(_estado, value, System.StringComparison.Ordinal)) return;
				_estado = value;
				OnPropertyChanged("Estado");
			}
		}

		public string Cidade
		{
			get { return _cidade; }
			set
			{
				if (string.Equals(_cidade, value, System.StringComparison.Ordinal)) return;
				_cidade = value;
				OnPropertyChanged("Cidade");
			}
		}

		public string Complemento
		{
			get { return _complemento; }
			set
			{
				if (string.Equals(_complemento, value, System.StringComparison.Ordinal)) return;
				_complemento = value;
				OnPropertyChanged("Complemento");
			}
		}

		public string Bairro
		{
			get { return _bairro; }
			set
			{
				if (string.Equals(_bairro, value, System.StringComparison.Ordinal)) return;
				_bairro = value;
				OnPropertyChanged("Bairro");
			}
		}

		public string Numero
		{
			get { return _numero; }
			set
			{
				if (string.Equals(_numero, value, System.StringComparison.Ordinal)) return;
				_numero = value;
				OnPropertyChanged("Numero");
			}
		}

		public string CEP
		{
			get { return _cep; }
			set
			{
				if (string.Equals(_cep, value, System.StringComparison.Ordinal)) return;
				_cep = value;
				OnPropertyChanged("CEP");
			}
		}

		public string Endereco
		{
			get { return _endereco; }
			set
			{
				if (string.Equals(_endereco, value, System.StringComparison.Ordinal)) return;
				_endereco = value;
				OnPropertyChanged("Endereco");
			}
		}

		[IgnoreCompare(true)]
		public bool HabilitarManutencaoEstoque
		{
			get { return _habilitarManutencaoEstoque; }
			set
			{
				if (_habilitarManutencaoEstoque == value) return;
				_habilitarManutencaoEstoque = value;
				OnPropertyChanged("HabilitarManutencaoEstoque");
			}
		}

		public string CPF
		{
			get { return _cpf; }
			set
			{
				if (string.Equals(_cpf, value, System.StringComparison.Ordinal)) return;
				_cpf = value;
				OnPropertyChanged("CPF");
			}
		}

		public string CNPJ
		{
			get { return _cnpj; }
			set
			{
				if (string.Equals(_cnpj, value, System.StringComparison.Ordinal)) return;
				_cnpj = value;
				OnPropertyChanged("CNPJ");
			}
		}

		public char? TipoPessoa
		{
			get { return _tipoPessoa; }
			set
			{
				// Nullable equality is lifted: null against null counts as equal and skips, while
				// 'F' against null differs and notifies.
				if (_tipoPessoa == value) return;
				_tipoPessoa = value;
				OnPropertyChanged("TipoPessoa");
			}
		}

		public string IdExterno
		{
			get { return _idExterno; }
			set
			{
				if (string.Equals(_idExterno, value, System.StringComparison.Ordinal)) return;
				_idExterno = value;
				OnPropertyChanged("IdExterno");
			}
		}

		public bool Ativo
		{
			get { return _ativo; }
			set
			{
				if (_ativo == value) return;
				_ativo = value;
				// Status has no setter of its own, so listeners bound to it only learn of a change
				// through this call; both names are raised after the field is updated, so readers
				// see the new value.
				OnPropertyChanged("Status");
				OnPropertyChanged("Ativo");
			}
		}

		public System.DateTime? UltimoAcesso
		{
			get { return _ultimoAcesso; }
			set
			{
				if (_ultimoAcesso == value) return;
				_ultimoAcesso = value;
				OnPropertyChanged("UltimoAcesso");
			}
		}

		/// <summary>
		/// Maps the flag to 'A' when active and 'I' otherwise, recomputed on every read.
		/// </summary>
		[IgnoreCompare(true)]
		public char Status => Ativo ? 'A' : 'I';

		/// <summary>
		/// Checks run in order and the first failure returns false; null and "" both fail, but a
		/// string of only spaces passes because IsNullOrEmpty does not trim.
		/// </summary>
		public bool IsValid()
		{
			if (string.IsNullOrEmpty(NomeComercial))
				return false;

			if (string.IsNullOrEmpty(Nome))
				return false;

            if (string.IsNullOrEmpty(Telefone))
                return false;

			if (string.IsNullOrEmpty(Email))
				return false;

			// The nullable char is widened to int? and compared with the code of 'F'; a null
			// TipoPessoa makes this and the next comparison false. Example: TipoPessoa 'J' with an
			// empty CPF and CNPJ "12" passes, since CPF is only demanded for 'F'.
			if ((int?)TipoPessoa == 'F' && string.IsNullOrEmpty(CPF))
				return false;

			if ((int?)TipoPessoa == 'J' && string.IsNullOrEmpty(CNPJ))
				return false;

			// Any other TipoPessoa value, such as 'X', reaches here with neither CPF nor CNPJ
			// checked.
			return true;
		}
	}
}
