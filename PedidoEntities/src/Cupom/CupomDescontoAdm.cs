/*
 * Carries NomeCampanha, CodigoCupom, Porcentagem, Desconto and FreteGratis with the same
 * change-guarded setters as CupomDesconto, calling OnPropertyChanged only when a value differs. It
 * has no identifier, active flag or dates, and no validation attributes, so nothing here requires
 * a code or limits its length.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities.Cupom
{
    public class CupomDescontoAdm : BaseDomain
    {

        private String _NomeCampanha;
        private String _CodigoCupom;
        private Nullable<Decimal> _Porcentagem;
        private Nullable<Decimal> _Desconto;
        private Boolean _FreteGratis;

        public String NomeCampanha
        {
            get { return this._NomeCampanha; }
            set
            {
                if (this._NomeCampanha == value) { return; }
                this._NomeCampanha = value;
                OnPropertyChanged("NomeCampanha");
            }
        }

        public String CodigoCupom
        {
            get { return this._CodigoCupom; }
            set
            {
                if (this._CodigoCupom == value) { return; }
                this._CodigoCupom = value;
                OnPropertyChanged("CodigoCupom");
            }
        }

        public Nullable<Decimal> Porcentagem
        {
            get { return this._Porcentagem; }
            set
            {
                // Porcentagem and Desconto are independent nullables. Both may hold values, or
                // both may be null, since nothing here makes them exclusive.
                if (Object.Equals(this._Porcentagem, value)) { return; }
                this._Porcentagem = value;
                OnPropertyChanged("Porcentagem");
            }
        }

        public Nullable<Decimal> Desconto
        {
            get { return this._Desconto; }
            set
            {
                if (Object.Equals(this._Desconto, value)) { return; }
                this._Desconto = value;
                OnPropertyChanged("Desconto");
            }
        }

        public Boolean FreteGratis
        {
            get { return this._FreteGratis; }
            set
            {
                // Boolean.Equals needs no null handling here, unlike the Nullable<Decimal>
                // properties that compare through Object.Equals.
                if (this._FreteGratis.Equals(value) == true) { return; }
                this._FreteGratis = value;
                OnPropertyChanged("FreteGratis");
            }
        }
    }
}
