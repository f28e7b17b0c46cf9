/*
 * Holds date, store, client, order, coupon, seller, status and paging criteria as plain
 * auto-properties, except Final, whose setter normalizes the end time. The constructor sets a
 * default range, and ValidarPeriodoMaximo checks the span length against a limit.
 */
using System;
using System.Collections.Generic;

namespace PedidoEntities.Filtros
{
    public class RelatorioPedidoFiltro
    {
        /// <summary>
        /// Backing field for Final, written only through its setter.
        /// </summary>
        private DateTime? _final;
        public DateTime? Inicial { get; set; }
        /// <summary>
        /// Setting a value snaps it to 23:59:59 of that day, so a date includes the whole day.
        /// Assigning null stores no end date.
        /// </summary>
        public DateTime? Final
        {
            get { return _final; }
            set
            {
                // The new DateTime has Kind Unspecified and zero milliseconds, whatever the
                // incoming value had.
                _final = value.HasValue
                    ? new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, 23, 59, 59)
                    : (DateTime?)null;
            }
        }       
        public List<int> Lojas { get; set; }
        public string Cliente { get; set; }
        public int? IdPedido { get; set; }
        public string CupomDesconto { get; set; }
        public List<int> Vendedores { get; set; }
        public List<int> Status { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; }

        /// <summary>
        /// Inicial becomes midnight on the first of the current month, and Final becomes 23:59:59
        /// today through its setter. At 10:30 on day 15, for example, the range is day 1 00:00 to
        /// day 15 23:59:59.
        /// </summary>
        public RelatorioPedidoFiltro()
        {
            var now = DateTime.Now;
            Inicial = new DateTime(now.Year, now.Month, 1);
            Final = now;
        }

        /// <summary>
        /// Compares the span in fractional days. Day 1 00:00 to day 31 23:59:59 gives about
        /// 30.99999, which passes for 31 but fails for 30. Reading .Value throws
        /// InvalidOperationException when Inicial or Final is null.
        /// </summary>
        public bool ValidarPeriodoMaximo(int quantidadeDiasMaximo)
        {
            return Final.Value.Subtract(Inicial.Value).TotalDays <= quantidadeDiasMaximo;
        }
    }
}
