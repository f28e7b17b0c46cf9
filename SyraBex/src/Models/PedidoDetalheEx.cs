/*
 * Extends an order line with commands that raise or lower Quantidade and keep PrecoTotal equal to
 * PrecoUnitario times Quantidade. Each command saves the prior quantity, so UndoBackupQuantidade
 * can roll back one step. Listeners learn of total changes through ValorChanged. Any
 * OnPropertyChanged call naming "Quantidade" also triggers a recompute.
 */
using PedidoEntities;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyraBex.Models
{
    public class PedidoDetalheEx : PedidoDetalheGrade
    {
        #region Custom Properties
        /// <summary>
        /// Starts at 1, so calling undo before either command sets Quantidade to 1.
        /// </summary>
        int m_BackupQuantidade = 1;

        public decimal Preco => PrecoUnitario;

        int ordem = 0;
        public int Ordem
        {
            get => ordem;
            set
            {
                if (ordem == value)
                    return;

                ordem = value;
                OnPropertyChanged("Ordem");
            }
        }
        #endregion

        public event EventHandler<EventArgs> ValorChanged;
        public PedidoDetalheEx()
        {
            AumentaItemCommand = new Command(() =>
            {
                m_BackupQuantidade = Quantidade;
                Quantidade++;
                AjustaValores();
            });

            DiminuiItemCommand = new Command(() =>
            {
                // The backup is saved before the decrement. For example, from 1 it goes to 0, is
                // clamped back to 1, and the saved backup is 1.
                m_BackupQuantidade = Quantidade;

                Quantidade--;
                if (Quantidade < 1)
                    Quantidade = 1;

                AjustaValores();
            });
        }

        /// <summary>
        /// Restores the quantity saved by the last command. Its own recompute passes false, so this
        /// call doesn't itself raise ValorChanged.
        /// </summary>
        public void UndoBackupQuantidade()
        {
            Quantidade = m_BackupQuantidade;
            AjustaValores(false);
        }

        /// <summary>
        /// Example: a PrecoUnitario of 2.50 and a Quantidade of 3 give a PrecoTotal of 7.50, and
        /// ValorChanged fires unless invokeEvent is false.
        /// </summary>
        void AjustaValores(bool invokeEvent = true)
        {
            PrecoTotal = PrecoUnitario * Quantidade;

            if (invokeEvent)
                ValorChanged?.Invoke(this, new EventArgs());
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Recomputes the total whenever a notification names Quantidade. The base call runs
            // first, so its listeners see the notification before the total updates.
            if (propertyName == "Quantidade")
                AjustaValores();
        }

        #region Commands

        public ICommand AumentaItemCommand { get; }
        public ICommand DiminuiItemCommand { get; }

        ICommand excluiItemCommand = null;
        public ICommand ExcluiItemCommand
        {
            get => excluiItemCommand;
            set
            {
                if (object.Equals(excluiItemCommand, value))
                    return;

                excluiItemCommand = value;
                OnPropertyChanged("ExcluiItemCommand");
            }
        }
        #endregion
    }
}
