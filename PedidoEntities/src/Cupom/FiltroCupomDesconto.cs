/*
 * Holds the search criteria NomeCampanha, CodigoCupom, Validos and Ativo, plus paging values. Each
 * setter returns early on an equal value and otherwise calls OnPropertyChanged with the property
 * name. No field has an initializer, so the strings start as null, Validos as false, Ativo as null
 * and Page and PageSize as 0.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities.Cupom
{
    public class FiltroCupomDesconto : BaseDomain
    {

        private String _NomeCampanha;
        private String _CodigoCupom;
        private Boolean _Validos;
        /// <summary>
        /// Ativo is nullable, so a filter can leave it unset as a third state next to true and
        /// false. Object.Equals in the setter handles the null-to-null and null-to-value cases.
        /// </summary>
        private Boolean? _Ativo;
        private Int32 _Page;
        private Int32 _PageSize;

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

        /// <summary>
        /// Validos is a plain Boolean, so unlike Ativo it cannot express "not specified" and reads
        /// false until set.
        /// </summary>
        public Boolean Validos
        {
            get { return this._Validos; }
            set
            {
                if (this._Validos.Equals(value) == true) { return; }
                this._Validos = value;
                OnPropertyChanged("Validos");
            }
        }

        public Boolean? Ativo
        {
            get { return this._Ativo; }
            set
            {
                if (Object.Equals(this._Ativo, value)) { return; }
                this._Ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        /// <summary>
        /// Page has no initializer, so it reads 0 until assigned, and the same holds for PageSize.
        /// </summary>
        public Int32 Page
        {
            get { return this._Page; }
            set
            {
                if (this._Page.Equals(value) == true) { return; }
                this._Page = value;
                OnPropertyChanged("Page");
            }
        }

        public Int32 PageSize
        {
            get { return this._PageSize; }
            set
            {
                if (this._PageSize.Equals(value) == true) { return; }
                this._PageSize = value;
                OnPropertyChanged("PageSize");
            }
        }
    }
}
