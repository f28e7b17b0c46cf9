/*
 * ProdutoSkuFiltroBusca holds search criteria: text fields, optional ids, a color list and a size
 * list, and paging values. Each setter stores a value and calls OnPropertyChanged only when the
 * new value differs from the old one. Page starts at 1 and PageSize at 0 until a caller assigns
 * them.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Filters
{
    public class ProdutoSkuFiltroBusca : BaseDomain
    {
        #region Properties

        private string nome;
        public string Nome
        {
            get { return nome; }
            set
            {
                if (String.Equals(nome, value)) return;
                nome = value;

                OnPropertyChanged("Nome");
            }
        }

        private int? idCategoria;
        public int? IdCategoria
        {
            get { return idCategoria; }
            set
            {
                // Null and 0 are different values here, so clearing IdCategoria from 0 to null
                // notifies.
                if (Nullable.Equals(idCategoria, value)) return;
                idCategoria = value;

                OnPropertyChanged("IdCategoria");
            }
        }

        /// <summary>
        /// Because page starts at 1, assigning Page = 1 on a new filter raises no notification,
        /// while assigning 2 does.
        /// </summary>
        private int page = 1;
        public int Page
        {
            get { return page; }
            set
            {
                if (page == value) return;
                page = value;

                OnPropertyChanged("Page");
            }
        }

        /// <summary>
        /// PageSize has no initializer and stays 0 until set; this class enforces no positive range
        /// on either paging value.
        /// </summary>
        private int pageSize;
        public int PageSize
        {
            get { return pageSize; }
            set
            {
                if (pageSize == value) return;
                pageSize = value;

                OnPropertyChanged("PageSize");
            }
        }

        /// <summary>
        /// Entries are nullable ints, so the list can hold null alongside real color ids.
        /// </summary>
        private List<int?> listIdCor;
        public List<int?> ListIdCor
        {
            get { return listIdCor; }
            set
            {
                // Static Equals on two lists compares references, since List<T> does not override
                // Equals: assigning a new list with the same ids notifies, while Add or Remove on
                // the current list raises nothing.
                if (Equals(listIdCor, value)) return;
                listIdCor = value;

                OnPropertyChanged("ListIdCor");
            }
        }

        private List<string> listTamanho;
        public List<string> ListTamanho
        {
            get { return listTamanho; }
            set
            {
                // Same reference-only check as ListIdCor: only replacing the whole list notifies.
                if (Equals(listTamanho, value)) return;
                listTamanho = value;

                OnPropertyChanged("ListTamanho");
            }
        }

        private string modelo;
        public string Modelo
        {
            get { return modelo; }
            set
            {
                if (String.Equals(modelo, value)) return;
                modelo = value;

                OnPropertyChanged("Modelo");
            }
        }

        private string descricao;
        public string Descricao
        {
            get { return descricao; }
            set
            {
                if (String.Equals(descricao, value)) return;
                descricao = value;

                OnPropertyChanged("Descricao");
            }
        }

        private int? idSku;
        public int? IdSku
        {
            get { return idSku; }
            set
            {
                // IdSku and IdProduto may both be set at once; nothing here checks that they
                // agree.
                if (Nullable.Equals(idSku, value)) return;
                idSku = value;

                OnPropertyChanged("IdSku");
            }
        }

        private int? idProduto;
        public int? IdProduto
        {
            get { return idProduto; }
            set
            {
                if (Nullable.Equals(idProduto, value)) return;
                idProduto = value;

                OnPropertyChanged("IdProduto");
            }
        }

        #endregion
    }
}
