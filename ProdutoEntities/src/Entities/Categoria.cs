/*
 * Categoria adds a required Nome, an IdVendedorUsuario and a QtdProdutos count to the ids it
 * inherits from CategoriaBase, raising a change notification only when a value actually changes.
 */
using System.ComponentModel.DataAnnotations;

namespace ProdutoEntities.Entities
{
    public class Categoria : CategoriaBase
    {
        #region Properties

        private string nome;
        /// <summary>
        /// Required takes effect only when a DataAnnotations validator inspects the object, where
        /// null or empty text fails; the setter itself still accepts both.
        /// </summary>
        [Required(ErrorMessage = "Nome da categoria é obrigatório")]
        public string Nome
        {
            get { return nome; }
            set
            {
                if (string.Equals(nome, value)) return;
                nome = value;

                OnPropertyChanged("Nome");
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

        private int qtdProdutos;
        public int QtdProdutos
        {
            get { return qtdProdutos; }
            set
            {
                if (qtdProdutos == value) return;
                qtdProdutos = value;

                OnPropertyChanged("QtdProdutos");
            }
        }

        #endregion
    }
}
