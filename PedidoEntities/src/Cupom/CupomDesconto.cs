/*
 * Keeps the settings of one NomeCampanha/CodigoCupom record: identifier, active flag, percentage,
 * fixed amount, free-shipping flag and the DataInicio–DataFim window. Every setter first compares
 * the new value with the stored one and returns early if they match, so OnPropertyChanged from
 * BaseDomain runs only on a real change and receives the property name as a literal string.
 * DataAnnotations attributes on NomeCampanha, CodigoCupom and the two dates carry the validation
 * messages.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

namespace PedidoEntities.Cupom
{
    public class CupomDesconto : BaseDomain
    {
        private Int32 _IdCupomDesconto;
        private String _NomeCampanha;
        private String _CodigoCupom;
        private Boolean _Ativo;
        private Nullable<Decimal> _Porcentagem;
        private Nullable<Decimal> _Desconto;
        private Boolean _FreteGratis;
        private DateTime _DataInicio;
        private DateTime _DataFim;

        public Int32 IdCupomDesconto
        {
            get { return this._IdCupomDesconto; }
            set
            {
                // Int32.Equals compares by value, so assigning the current id again does nothing
                // and raises no notification.
                if (this._IdCupomDesconto.Equals(value) == true) { return; }
                this._IdCupomDesconto = value;
                OnPropertyChanged("IdCupomDesconto");
            }
        }

        /// <summary>
        /// When checked through DataAnnotations, Required rejects a null, empty or whitespace-only
        /// name, because empty strings are not allowed by default.
        /// </summary>
        [Required(ErrorMessage = "Nome da Campanha não informado.")]
        public String NomeCampanha
        {
            get { return this._NomeCampanha; }
            set
            {
                // String == compares content, so a different instance with the same text counts as
                // unchanged, and null replacing null is no change.
                if (this._NomeCampanha == value) { return; }
                this._NomeCampanha = value;
                OnPropertyChanged("NomeCampanha");
            }
        }

        /// <summary>
        /// The code may have at most 20 characters. StringLength lets null pass, so only Required
        /// catches a missing code.
        /// </summary>
        [StringLength(20, ErrorMessage = "Codigo deve ter no máximo 20 caracteres.")]
        [Required(ErrorMessage = "Codigo do cupom não informado")]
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

        public Boolean Ativo
        {
            get { return this._Ativo; }
            set
            {
                if (this._Ativo.Equals(value) == true) { return; }
                this._Ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        public Nullable<Decimal> Porcentagem
        {
            get { return this._Porcentagem; }
            set
            {
                // Object.Equals on the boxed nullables treats null and null as equal and compares
                // decimals by value, so changing 10.0m to 10.00m raises no notification.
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
                if (this._FreteGratis.Equals(value) == true) { return; }
                this._FreteGratis = value;
                OnPropertyChanged("FreteGratis");
            }
        }

        [Required(ErrorMessage = "DataInicio não informada.")]
        public DateTime DataInicio
        {
            get { return this._DataInicio; }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind counts
                // as unchanged and is not stored.
                if (this._DataInicio.Equals(value) == true) { return; }
                this._DataInicio = value;
                OnPropertyChanged("DataInicio");
            }
        }

        [Required(ErrorMessage = "DataFim não informada.")]
        public DateTime DataFim
        {
            get { return this._DataFim; }
            set
            {
                if (this._DataFim.Equals(value) == true) { return; }
                this._DataFim = value;
                OnPropertyChanged("DataFim");
            }
        }
    }
}
