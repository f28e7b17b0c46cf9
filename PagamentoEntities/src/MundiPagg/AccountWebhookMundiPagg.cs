/*
 * Holds an id and a name, both strings, under lowercase property names. Each setter skips equal
 * values; otherwise it stores the value and passes "id" or "name" to OnPropertyChanged from
 * BaseDomain.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class AccountWebhookMundiPagg : BaseDomain
    {
        #region [ Campos ] 
        private string _id;
        private string _name;
        #endregion
        #region [ Propriedades ] 
        public string id
        {
            get { return _id; }
            set
            {
                // String == compares contents, so setting the same id text again does not call
                // OnPropertyChanged.
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged(nameof(id));
            }
        }

        public string name
        {
            get { return _name; }
            set
            {
                if (_name == value)
                    return;
                _name = value;
                OnPropertyChanged(nameof(name));
            }
        }
        #endregion
    }
}
