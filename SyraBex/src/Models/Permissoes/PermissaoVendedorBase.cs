/*
 * Base for the seller permission models. Each subclass supplies its access levels through
 * GetPermissoes, and this class turns them into a summed NivelAcesso and a Selected state checked
 * against a user's levels. All properties are bindable and notify only on a real change. A change
 * of Selected also raises SelectedChanged through the overridden OnPropertyChanged, so listeners
 * see it after the normal PropertyChanged.
 */
using System;
using System.Linq;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains.Security;

namespace SyraBex.Models.Permissoes
{
    public abstract class PermissaoVendedorBase : BaseDomain, IPermissaoVendedor
    {
        private string descricao;
        public string Descricao
        {
            get
            {
                return descricao;
            }
            set
            {
                if (String.Equals(descricao, value))
                    return;

                descricao = value;
                OnPropertyChanged(nameof(Descricao));
            }
        }
        private string nome;
        public string Nome
        {
            get
            {
                return nome;
            }
            set
            {
                if (String.Equals(nome, value))
                    return;

                nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }
        private bool selected;
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                if (selected == value)
                    return;

                selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }

        /// <summary>
        /// Sums the level values as ints and is recomputed on each read; for example, levels worth
        /// 4 and 8 give 12, and an empty array gives 0.
        /// </summary>
        public int NivelAcesso => GetPermissoes().Sum(p => (int)p);

        public abstract NivelAcessoUsuario[] GetPermissoes();

        public event EventHandler<EventArgs> SelectedChanged;

        /// <summary>
        /// Permissions can be turned off unless a subclass sets this to false.
        /// </summary>
        private bool permiteDesabilitar = true;
        private bool possuiValor;

        public bool PossuiValor
        {
            get => possuiValor;
            set
            {
                if (possuiValor == value)
                    return;

                possuiValor = value;
                OnPropertyChanged(nameof(PossuiValor));
            }
        }

        public bool PermiteDesabilitar
        {
            get => permiteDesabilitar;
            set
            {
                if (permiteDesabilitar == value)
                    return;

                permiteDesabilitar = value;
                OnPropertyChanged(nameof(PermiteDesabilitar));
            }
        }


        private decimal valor;

        public decimal Valor
        {
            get => valor;
            set
            {
                if (decimal.Equals(valor, value))
                    return;

                valor = value;
                OnPropertyChanged(nameof(Valor));
            }
        }

        private string tituloValor;
        public string TituloValor
        {
            get => tituloValor;
            set
            {
                if (string.Equals(tituloValor, value))
                    return;

                tituloValor = value;
                OnPropertyChanged(nameof(TituloValor));
            }
        }

        private string descricaoValor;
        public string DescricaoValor
        {
            get => descricaoValor;
            set
            {
                if (string.Equals(descricaoValor, value))
                    return;

                descricaoValor = value;
                OnPropertyChanged(nameof(DescricaoValor));
            }
        }

        /// <summary>
        /// Nome and Descricao go through their setters, so notifications fire during construction,
        /// before any handler can be attached.
        /// </summary>
        protected PermissaoVendedorBase(string nome, string descricao)
        {
            Nome = nome;
            Descricao = descricao;
        }
        public void CheckPermissoes(NivelAcessoUsuario[] permissoes)
        {
            var nivelAcessoUsuario = this.GetPermissoes();
            // Selected is true only when every distinct level of this permission appears in
            // permissoes. Own [A] against user [A, B] intersects to [A], and 1 == 1 gives true;
            // own [A, B] against [A] gives 1 != 2, so false. Intersect removes duplicates, so a
            // repeated own level never matches its count. Null permissoes throws
            // ArgumentNullException.
            Selected = (nivelAcessoUsuario.Intersect(permissoes).Count() == nivelAcessoUsuario.Count());
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Runs after the base notification, and because the setter returns early on an equal
            // value it fires only on an actual change.
            if (propertyName == nameof(Selected))
                SelectedChanged?.Invoke(this, new EventArgs());
        }
    }
}
