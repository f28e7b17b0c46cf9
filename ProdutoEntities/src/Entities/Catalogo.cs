/*
 * Holds catalog data in three shapes: Catalogo and CatalogoItem derive from BaseDomain and raise
 * change notifications, while CatalogoCategoria groups CategoriaCatalogo entries under an
 * IdCatalogo using plain auto-properties with no notification. Every notifying setter follows the
 * same sequence: compare the incoming value with the backing field, return early when they match,
 * store the value, then call the inherited OnPropertyChanged with the property name as a string
 * literal. CatalogoItem ties an IdCatalogo to an IdProduto and an IdGrade, the same IdCatalogo
 * value that CatalogoCategoria carries.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    /// <summary>
    /// ContadorProduto and ContadorCategoria are plain stored values; nothing in this class derives
    /// them from items or categories, so they change only when a caller assigns them.
    /// </summary>
    public class Catalogo : BaseDomain
    {
        #region Properties
        private int idCatalogo;
        public int IdCatalogo
        {
            get { return idCatalogo; }
            set
            {
                // The early return limits notifications to real changes: with the field at 5,
                // assigning 5 raises nothing, while assigning 6 stores it and raises exactly one
                // notification.
                if (idCatalogo == value) return;
                idCatalogo = value;

                // The literal must match the property name exactly; renaming IdCatalogo without
                // editing this string makes the notification report a name that no longer exists.
                OnPropertyChanged("IdCatalogo");
            }
        }

        private string nome;
        public string Nome
        {
            get { return nome; }
            set
            {
                // Static String.Equals compares ordinally and accepts nulls, so null over null is
                // a no-op, while null to an empty string counts as a change and notifies.
                if (String.Equals(nome, value)) return;
                nome = value;

                OnPropertyChanged("Nome");
            }
        }

        private bool status;
        public bool Status
        {
            get { return status; }
            set
            {
                if (status == value) return;
                status = value;

                OnPropertyChanged("Status");
            }
        }

        private bool selecionarTodos;
        public bool SelecionarTodos
        {
            get { return selecionarTodos; }
            set
            {
                if (selecionarTodos == value) return;
                selecionarTodos = value;

                OnPropertyChanged("SelecionarTodos");
            }
        }

        private DateTime? dataInicial;
        public DateTime? DataInicial
        {
            get { return dataInicial; }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against any date as
                // different; two dates match only when their ticks match, so a change in
                // DateTimeKind alone raises nothing.
                if (Nullable.Equals(dataInicial, value)) return;
                dataInicial = value;

                OnPropertyChanged("DataInicial");
            }
        }

        private DateTime? dataVencimento;
        public DateTime? DataVencimento
        {
            get { return dataVencimento; }
            set
            {
                if (Nullable.Equals(dataVencimento, value)) return;
                dataVencimento = value;

                OnPropertyChanged("DataVencimento");
            }
        }

        private int contadorProduto;
        public int ContadorProduto
        {
            get { return contadorProduto; }
            set
            {
                if (contadorProduto == value) return;
                contadorProduto = value;

                OnPropertyChanged("ContadorProduto");
            }
        }

        private int contadorCategoria;
        public int ContadorCategoria
        {
            get { return contadorCategoria; }
            set
            {
                if (contadorCategoria == value) return;
                contadorCategoria = value;

                OnPropertyChanged("ContadorCategoria");
            }
        }
        #endregion
    }

    /// <summary>
    /// Plain container with no notification; Categorias stays null until assigned, so a foreach
    /// over a fresh instance throws NullReferenceException.
    /// </summary>
    public class CatalogoCategoria
    {
        public int IdCatalogo { get; set; }
        public List<CategoriaCatalogo> Categorias { get; set; }
    }

    /// <summary>
    /// QtdProdutos is whatever the filler assigns; this type counts nothing itself.
    /// </summary>
    public class CategoriaCatalogo
    {
        public int IdCategoria { get; set; }
        public string Nome { get; set; }
        public int QtdProdutos { get; set; }
    }

    public class CatalogoItem : BaseDomain
    {
        #region Properties
        private int idCatalogoItem;
        public int IdCatalogoItem
        {
            get { return idCatalogoItem; }
            set
            {
                if (idCatalogoItem == value) return;
                idCatalogoItem = value;

                OnPropertyChanged("IdCatalogoItem");
            }
        }

        private int idCatalogo;
        public int IdCatalogo
        {
            get { return idCatalogo; }
            set
            {
                if (idCatalogo == value) return;
                idCatalogo = value;

                OnPropertyChanged("IdCatalogo");
            }
        }

        private int idProduto;
        public int IdProduto
        {
            get { return idProduto; }
            set
            {
                if (idProduto == value) return;
                idProduto = value;

                OnPropertyChanged("IdProduto");
            }
        }

        private int idGrade;
        public int IdGrade
        {
            get { return idGrade; }
            set
            {
                if (idGrade == value) return;
                idGrade = value;

                OnPropertyChanged("IdGrade");
            }
        }

        private float estoque;
        public float Estoque
        {
            get { return estoque; }
            set
            {
                // Float comparison is exact: assigning 1.5 over 1.5 raises nothing, but NaN never
                // equals itself, so assigning NaN stores it and notifies every time.
                if (estoque == value) return;
                estoque = value;

                OnPropertyChanged("Estoque");
            }
        }

        private bool ativo;
        public bool Ativo
        {
            get { return ativo; }
            set
            {
                if (ativo == value) return;
                ativo = value;

                OnPropertyChanged("Ativo");
            }
        }

        /// <summary>
        /// GradeAtivo is independent of Ativo; neither setter reads or updates the other, so
        /// changing one never notifies for the other.
        /// </summary>
        private bool gradeAtivo;
        public bool GradeAtivo
        {
            get { return gradeAtivo; }
            set
            {
                if (gradeAtivo == value) return;
                gradeAtivo = value;

                OnPropertyChanged("GradeAtivo");
            }
        }

        private int idVendedorUsuario;
        public int IdVendedorUsuario
        {
            get { return idVendedorUsuario; }
            set
            {
                if (idVendedorUsuario == value) return;
                idVendedorUsuario = value;

                OnPropertyChanged("IdVendedorUsuario");
            }
        }

        #endregion
    }
}
