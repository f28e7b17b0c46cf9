/*
 * Carries the 3DS values Mpi, Eci, Cavv and a redirect URL as plain strings, reached from the
 * seller settings through ConfigMundiPagg.MundiPagg3DS. Each setter stores and notifies only when
 * the new string differs by content from the stored one.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class MundiPagg3DS : BaseDomain
    {
        private string mpi;
        private string eci;
        private string cavv;
        /// <summary>
        /// No format is checked, so any string, including null or empty, is kept as the redirect
        /// target.
        /// </summary>
        private string redirectURL;

        public string Mpi
        {
            get => mpi;
            set
            {
                if (mpi == value)
                {
                    return;
                }

                mpi = value;
                OnPropertyChanged("Mpi");
            }
        }

        public string Eci
        {
            get => eci;
            set
            {
                if (eci == value)
                {
                    return;
                }

                eci = value;
                OnPropertyChanged("Eci");
            }
        }

        public string Cavv
        {
            get => cavv;
            set
            {
                if (cavv == value)
                {
                    return;
                }

                cavv = value;
                OnPropertyChanged("Cavv");
            }
        }

        public string RedirectURL
        {
            get => redirectURL;
            set
            {
                if (redirectURL == value)
                {
                    return;
                }

                redirectURL = value;
                OnPropertyChanged("RedirectURL");
            }
        }
    }
}
