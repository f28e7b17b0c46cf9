/*
 * Holds one detail line as read back: its own IdPedidoCarrinhoDetalhe, product ids, Nome,
 * Quantidade, PrecoUnitario, PrecoTotal and grade ids. Each setter compares the new value with the
 * stored one and calls OnPropertyChanged only when it differs. All values are stored as given, and
 * no property computes another. PedidoCarrinhoResult keeps a list of these instances.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities.PedidoCarrinho
{
    public class PedidoCarrinhoDetalheResult : BaseDomain
    {
        private Int32 _IdPedidoCarrinhoDetalhe;
        private Int32 _IdProduto;
        private String _Nome;
        private Int32 _Quantidade;
        private Decimal _PrecoUnitario;
        private Decimal _PrecoTotal;
        private String _IdExternoProduto;
        private Int32 _IdGrade;
        private String _IdExternoGrade;

        /// <summary>
        /// Unlike PedidoCarrinhoDetalhe, this type carries the line's own id, which reads 0 until
        /// assigned.
        /// </summary>
        public Int32 IdPedidoCarrinhoDetalhe
        {
            get { return this._IdPedidoCarrinhoDetalhe; }
            set
            {
                if (this._IdPedidoCarrinhoDetalhe.Equals(value) == true) { return; }
                this._IdPedidoCarrinhoDetalhe = value;
                OnPropertyChanged("IdPedidoCarrinhoDetalhe");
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
        public String Nome
        {
            get { return this._Nome; }
            set
            {
                if (this._Nome == value) { return; }
                this._Nome = value;
                OnPropertyChanged("Nome");
            }
        }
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
        public Decimal PrecoUnitario
        {
            get { return this._PrecoUnitario; }
            set
            {
                // Decimal.Equals compares values, not scale, so setting 5.0m over 5.00m raises no
                // notification.
                if (this._PrecoUnitario.Equals(value) == true) { return; }
                this._PrecoUnitario = value;
                OnPropertyChanged("PrecoUnitario");
            }
        }
        /// <summary>
        /// PrecoTotal is a separate field. Setting PrecoUnitario or Quantidade does not change it,
        /// so with 3 at 2.50 it stays at whatever was last assigned, not 7.50.
        /// </summary>
        public Decimal PrecoTotal
        {
            get { return this._PrecoTotal; }
            set
            {
                if (this._PrecoTotal.Equals(value) == true) { return; }
                this._PrecoTotal = value;
                OnPropertyChanged("PrecoTotal");
            }
        }
        /// <summary>
        /// The string external ids and the Int32 ids are independent, so either may be set without
        /// the other.
        /// </summary>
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
