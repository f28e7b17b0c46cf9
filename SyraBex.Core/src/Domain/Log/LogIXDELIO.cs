/*
 * Data object for a processing log entry with its state, code, error, source entity and processing
 * time.
 */
using System;

namespace SyraBex.Core.Domain.Log
{
    public class LogIxdelio : BaseDomain
    {
        public string State { get; set; }
        public string Code { get; set; }
        public string Error { get; set; }
        public string EntitySource { get; set; }
        public DateTime DataProcessamento { get; set; }
    }
}
