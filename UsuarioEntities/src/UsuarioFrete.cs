/*
 * Links a user to a named freight type with an active flag, as a notifying entity whose setters
 * store and announce a value only when it differs from the current one.
 */
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
	public class UsuarioFrete : BaseDomain
	{
		private int _idUsuario;
		private string _nome;
		private int _idTipoFrete;
		private bool _ativo;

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

		public string Nome
		{
			get { return _nome; }
			set
			{
				if (string.Equals(_nome, value, System.StringComparison.Ordinal)) return;
				_nome = value;
				OnPropertyChanged("Nome");
			}
		}

		public int IdTipoFrete
		{
			get { return _idTipoFrete; }
			set
			{
				if (_idTipoFrete == value) return;
				_idTipoFrete = value;
				OnPropertyChanged("IdTipoFrete");
			}
		}

		public bool Ativo
		{
			get { return _ativo; }
			set
			{
				// Unlike Proprietario.Ativo, this setter raises only "Ativo", since this class has
				// no derived Status.
				if (_ativo == value) return;
				_ativo = value;
				OnPropertyChanged("Ativo");
			}
		}
	}
}
