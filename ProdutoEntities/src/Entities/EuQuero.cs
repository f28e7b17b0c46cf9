/*
 * EuQuero gathers one record of ids (IdEuQuero, IdProduto, IdVendedor, IdProprietario), free-text
 * fields such as Categoria, Navegador, So and the device fields, plus Nome, Origem, a decimal
 * Valor, a Url, a Descricao and a DataSolicitacao timestamp. Every setter compares with the stored
 * field, returns on a match, stores the value, and then calls the inherited OnPropertyChanged with
 * a literal property name. Categoria is held as text, not as a category id, so it carries no link
 * to the Categoria type.
 */
using System;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class EuQuero : BaseDomain
    {
        #region Propriedades

        private int idEuQuero;
        public int IdEuQuero
        {
            get { return idEuQuero; }
            set
            {
                // Int ids default to 0, so a fresh instance already holds 0 and assigning 0 raises
                // nothing.
                if (idEuQuero == value) return;
                idEuQuero = value;

                OnPropertyChanged("IdEuQuero");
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

        private int idVendedor;
        public int IdVendedor
        {
            get { return idVendedor; }
            set
            {
                if (idVendedor == value) return;
                idVendedor = value;

                OnPropertyChanged("IdVendedor");
            }
        }

        private int idProprietario;
        public int IdProprietario
        {
            get { return idProprietario; }
            set
            {
                if (idProprietario == value) return;
                idProprietario = value;

                OnPropertyChanged("IdProprietario");
            }
        }

        private string categoria;
        public string Categoria
        {
            get { return categoria; }
            set
            {
                // String.Equals here is ordinal and case-sensitive: changing "Livros" to "livros"
                // stores the new text and notifies.
                if (String.Equals(categoria, value)) return;
                categoria = value;

                OnPropertyChanged("Categoria");
            }
        }

        private string navegador;
        public string Navegador
        {
            get { return navegador; }
            set
            {
                if (String.Equals(navegador, value)) return;
                navegador = value;

                OnPropertyChanged("Navegador");
            }
        }

        private string so;
        public string So
        {
            get { return so; }
            set
            {
                // Null and empty text are distinct: moving So from null to "" notifies.
                if (String.Equals(so, value)) return;
                so = value;

                OnPropertyChanged("So");
            }
        }

        private string tipoDispositivo;
        public string TipoDispositivo
        {
            get { return tipoDispositivo; }
            set
            {
                if (String.Equals(tipoDispositivo, value)) return;
                tipoDispositivo = value;

                OnPropertyChanged("TipoDispositivo");
            }
        }

        private string fabricanteDispositivo;
        public string FabricanteDispositivo
        {
            get { return fabricanteDispositivo; }
            set
            {
                if (String.Equals(fabricanteDispositivo, value)) return;
                fabricanteDispositivo = value;

                OnPropertyChanged("FabricanteDispositivo");
            }
        }

        private string modeloDispositivo;
        public string ModeloDispositivo
        {
            get { return modeloDispositivo; }
            set
            {
                if (String.Equals(modeloDispositivo, value)) return;
                modeloDispositivo = value;

                OnPropertyChanged("ModeloDispositivo");
            }
        }

        private string nome;
        public string Nome
        {
            get { return nome; }
            set
            {
                if (String.Equals(nome, value)) return;
                nome = value;

                // The literal must stay identical to the property name; a rename that skips this
                // string makes the notification report a stale name.
                OnPropertyChanged("Nome");
            }
        }

        private string origem;
        public string Origem
        {
            get { return origem; }
            set
            {
                if (String.Equals(origem, value)) return;
                origem = value;

                OnPropertyChanged("Origem");
            }
        }

        private decimal valor;
        public decimal Valor
        {
            get { return valor; }
            set
            {
                // Static Equals boxes both decimals and compares numeric value, so replacing 10.0
                // with 10.00 counts as no change: nothing notifies, and the field keeps the old
                // scale, which shows when the value is formatted.
                if (Equals(valor, value)) return;
                valor = value;

                OnPropertyChanged("Valor");
            }
        }

        private string url;
        public string Url
        {
            get { return url; }
            set
            {
                // Url is stored exactly as given; this setter checks no format or scheme.
                if (String.Equals(url, value)) return;
                url = value;

                OnPropertyChanged("Url");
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

        /// <summary>
        /// DataSolicitacao is not nullable, so an unset record holds DateTime.MinValue.
        /// </summary>
        private DateTime dataSolicitacao;
        public DateTime DataSolicitacao
        {
            get { return dataSolicitacao; }
            set
            {
                // DateTime equality compares ticks only, so a UTC value with the same ticks as the
                // stored local value is skipped and the stored Kind stays unchanged.
                if (Equals(dataSolicitacao, value)) return;
                dataSolicitacao = value;

                OnPropertyChanged("DataSolicitacao");
            }
        }

        #endregion
    }
}
