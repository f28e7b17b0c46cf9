/*
 * Bindable sales summary for a date: total value, average ticket, customer, item and order counts,
 * and a list of Microcharts chart entries. Each setter skips unchanged values before raising
 * PropertyChanged. All values are set independently, so nothing here derives TicketMedio from
 * Valor and TotalPedidos.
 */
using Microcharts;
using System;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class VendasInfoGrafico : BaseDomain
    {
        private DateTime data;
        public DateTime Data
        {
            get
            {
                return data;
            }
            set
            {
                // DateTime.Equals compares ticks, so two dates with the same ticks but a different
                // Kind count as unchanged.
                if (DateTime.Equals(data, value))
                    return;

                data = value;
                OnPropertyChanged(nameof(Data));
            }
        }
        private decimal valor;
        public decimal Valor
        {
            get
            {
                return valor;
            }
            set
            {
                // decimal.Equals compares numeric value, so changing 1.0m to 1.00m counts as
                // unchanged and raises nothing even though the scale differs.
                if (decimal.Equals(valor, value))
                    return;

                valor = value;
                OnPropertyChanged(nameof(Valor));
            }
        }
        private decimal ticketMedio;
        public decimal TicketMedio
        {
            get
            {
                return ticketMedio;
            }
            set
            {
                if (decimal.Equals(ticketMedio, value))
                    return;

                ticketMedio = value;
                OnPropertyChanged(nameof(TicketMedio));
            }
        }
        private int totalClientes;
        public int TotalClientes
        {
            get
            {
                return totalClientes;
            }
            set
            {
                if (totalClientes == value)
                    return;

                totalClientes = value;
                OnPropertyChanged(nameof(TotalClientes));
            }
        }
        private int totalItens;
        public int TotalItens
        {
            get
            {
                return totalItens;
            }
            set
            {
                if (totalItens == value)
                    return;

                totalItens = value;
                OnPropertyChanged(nameof(TotalItens));
            }
        }
        private int totalPedidos;
        public int TotalPedidos
        {
            get
            {
                return totalPedidos;
            }
            set
            {
                if (totalPedidos == value)
                    return;

                totalPedidos = value;
                OnPropertyChanged(nameof(TotalPedidos));
            }
        }

        private List<ChartEntry> entries;
        public List<ChartEntry> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                // Comparison is by reference: assigning a new list notifies, but adding entries to
                // the current List raises nothing, so a chart bound to Entries updates only when a
                // new list is assigned.
                if (Object.Equals(Entries, value))
                    return;

                entries = value;
                OnPropertyChanged(nameof(Entries));
            }
        }
    }
}
