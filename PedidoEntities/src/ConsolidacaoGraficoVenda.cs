/*
 * Groups a date and a total with a list of ConsolidacaoEntrada entries, each a notifying property
 * over a private field.
 */
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class ConsolidacaoGraficoVenda : BaseDomain
    {
        /// <summary>
        /// The constructor assigns through the setter, so a new instance starts with an empty list
        /// rather than null, and OnPropertyChanged("ListaEntrada") already runs during construction
        /// because null differs from the new list.
        /// </summary>
        public ConsolidacaoGraficoVenda()
        {
            ListaEntrada = new List<ConsolidacaoEntrada>();
        }

        private DateTime _data;
        public DateTime Data
        {
            get { return _data; }
            set
            {
                if (DateTime.Equals(_data, value))
                    return;

                _data = value;
                OnPropertyChanged("Data");
            }
        }

        /// <summary>
        /// Stored independently; it is not recomputed when entries are added to ListaEntrada.
        /// </summary>
        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set
            {
                if (decimal.Equals(_total, value))
                    return;

                _total = value;
                OnPropertyChanged("Total");
            }
        }

        private List<ConsolidacaoEntrada> _listaEntrada;
        public List<ConsolidacaoEntrada> ListaEntrada
        {
            get { return _listaEntrada; }
            set
            {
                // Equals on two lists is reference equality, so adding or removing entries in
                // place raises no notification; only assigning a different list instance does,
                // even one with the same contents.
                if (Equals(_listaEntrada, value))
                    return;

                _listaEntrada = value;
                OnPropertyChanged("ListaEntrada");
            }
        }
    }
}
