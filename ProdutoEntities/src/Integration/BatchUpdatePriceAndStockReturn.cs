/*
 * Collects error messages for one item of a batch price and stock update, identified either by
 * grade or by product. The abstract base creates its error list in its constructor, which runs
 * before either subclass constructor stores its ids. So AddError works right after construction.
 * HasError is true once any message, even a null one, has been added.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace ProdutoEntities.Integration {

    public abstract class BatchUpdatePriceAndStockReturn {

        protected readonly List<string> _errors;

        public IReadOnlyCollection<string> Erros {
            get {
                return this._errors;
            }
        }

        /// <summary>
        /// Excluded from Newtonsoft JSON output, so only Erros is written and HasError is derived
        /// from it.
        /// </summary>
        [JsonIgnore]
        public bool HasError {
            get {
                return this._errors.Any();
            }
        }


        public BatchUpdatePriceAndStockReturn() {
            this._errors = new List<string>();
        }

        public void AddError(string message) {
            this._errors.Add(message);
        }
    }

    public class BatchUpdatePriceAndStockByGradeReturn : BatchUpdatePriceAndStockReturn {
        public int? IdGrade { get; private set; }
        public string IdExterno { get; private set; }

        public BatchUpdatePriceAndStockByGradeReturn(int? idGrade, string idExterno) {
            this.IdGrade = idGrade;
            this.IdExterno = idExterno;
        }
    }

    public class BatchUpdatePriceAndStockByProductReturn : BatchUpdatePriceAndStockReturn {
        public int? IdProduto { get; private set; }
        public string IdExterno { get; private set; }

        public BatchUpdatePriceAndStockByProductReturn(int? idProduto, string idExterno) {
            this.IdProduto = idProduto;
            this.IdExterno = idExterno;
        }
    }
}
