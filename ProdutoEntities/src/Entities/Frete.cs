/*
 * Frete gathers shipping data: a FreteDetalhe mode, an optional average volume, total weight and
 * shipping value, and an EFreteTipo type. Each setter stores the value and notifies only when it
 * differs from the current one.
 */
using System;
using CalbeMex.Entities.Fretes;
using SyraBex.Core.Domain;

namespace ProdutoEntities.Entities
{
    public class Frete : BaseDomain
    {
        #region Propriedades
        private FreteDetalhe shippingMode;

        public FreteDetalhe ShippingMode
        {
            get { return shippingMode; }
            set
            {
                // Static object.Equals returns true for two nulls and otherwise calls
                // FreteDetalhe's Equals, which is reference equality unless that type overrides
                // it, so an equal-looking new instance may still notify.
                if (Equals(shippingMode, value)) return;
                shippingMode = value;

                OnPropertyChanged("ShippingMode");
            }
        }

        private decimal? averageVolume;

        public decimal? AverageVolume
        {
            get { return averageVolume; }
            set
            {
                // Nullable.Equals treats null and 0 as different, so setting 0 over a null volume
                // notifies.
                if (Nullable.Equals(averageVolume, value)) return;
                averageVolume = value;

                OnPropertyChanged("AverageVolume");
            }
        }

        private decimal? totalWeight;

        public decimal? TotalWeight
        {
            get { return totalWeight; }
            set
            {
                if (Nullable.Equals(totalWeight, value)) return;
                totalWeight = value;

                OnPropertyChanged("TotalWeight");
            }
        }

        private decimal? _valueShipping;

        public decimal? valueShipping
        {
            get { return _valueShipping; }
            set
            {
                if (Nullable.Equals(_valueShipping, value)) return;
                _valueShipping = value;

                // The property and its notification name are both the lowercase valueShipping;
                // anything matching on the name must use that exact casing.
                OnPropertyChanged("valueShipping");
            }
        }

        private EFreteTipo tipo;

        public EFreteTipo Type
        {
            get { return tipo; }
            set
            {
                if (tipo == value)
                    return;
                tipo = value;

                // The backing field is tipo, but the notification names the property Type; the
                // literal follows the property, not the field.
                OnPropertyChanged("Type");
            }
        }
        #endregion
    }
}
