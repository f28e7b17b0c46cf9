/*
 * Describes one line for a HashCarrinho: a product and a grade, each given both as an Int32 id and
 * as a string IdExterno, plus a Quantidade. Every setter returns early on an equal value and
 * otherwise calls OnPropertyChanged with the property name. The shared HashCarrinho string is the
 * only link shown between a line and PedidoCarrinho.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities.PedidoCarrinho
{
    public class PedidoCarrinhoDetalhe : BaseDomain
    {
        private String _HashCarrinho;
        /// <summary>
        /// IdProduto and IdExternoProduto are stored separately, so nothing here keeps the numeric
        /// and string identifiers consistent.
        /// </summary>
        private Int32 _IdProduto;
        private Int32 _Quantidade;
        private String _IdExternoProduto;
        private Int32 _IdGrade;
        private String _IdExternoGrade;

        public String HashCarrinho
        {
            get { return this._HashCarrinho; }
            set
            {
                if (this._HashCarrinho == value) { return; }
                this._HashCarrinho = value;
                OnPropertyChanged("HashCarrinho");
            }
        }
        public Int32 IdProduto
        {
            get { return this._IdProduto; }
            set
            {
                if (this._IdProduto.Equals(value) == true) { return; }
                this._IdProduto = value;
                OnPropertyChanged("IdProduto");
            }
        }
        /// <summary>
        /// Quantidade is an unchecked Int32, so zero and negative values are stored as given.
        /// </summary>
        public Int32 Quantidade
        {
            get { return this._Quantidade; }
            set
            {
                if (this._Quantidade.Equals(value) == true) { return; }
                this._Quantidade = value;
                OnPropertyChanged("Quantidade");
            }
        }
        public String IdExternoProduto
        {
            get { return this._IdExternoProduto; }
            set
            {
                if (this._IdExternoProduto == value) { return; }
                this._IdExternoProduto = value;
                OnPropertyChanged("IdExternoProduto");
            }
        }
        /// <summary>
        /// Like the product, the grade is kept as an Int32 IdGrade and a separate string
        /// IdExternoGrade.
        /// </summary>
        public Int32 IdGrade
        {
            get { return this._IdGrade; }
            set
            {
                if (this._IdGrade.Equals(value) == true) { return; }
                this._IdGrade = value;
                OnPropertyChanged("IdGrade");
            }
        }
        public String IdExternoGrade
        {
            get { return this._IdExternoGrade; }
            set
            {
                if (this._IdExternoGrade == value) { return; }
                this._IdExternoGrade = value;
                OnPropertyChanged("IdExternoGrade");
            }
        }
    }
}
