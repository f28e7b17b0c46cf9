/*
 * Bindable policy record with an id, text, active flag, registration date and an owner flag. Every
 * setter returns early on an unchanged value, so PropertyChanged fires only on real changes.
 */
using System;
using SyraBex.Core.Domain;

namespace SyraBex.Models.LGPD
{
    public class Politica : BaseDomain
    {
        private int id;
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                if (id == value)
                    return;

                id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        private string texto;
        public string Texto
        {
            get
            {
                return texto;
            }
            set
            {
                // String == compares content ordinally, so assigning an equal but distinct string
                // raises nothing.
                if (texto == value)
                    return;

                texto = value;
                OnPropertyChanged(nameof(Texto));
            }
        }

        private bool ativo;
        public bool Ativo
        {
            get
            {
                return ativo;
            }
            set
            {
                if (ativo == value)
                    return;

                ativo = value;
                OnPropertyChanged(nameof(Ativo));
            }
        }

        private DateTime dataCadastro;
        public DateTime DataCadastro
        {
            get
            {
                return dataCadastro;
            }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind counts
                // as unchanged and raises no notification.
                if (dataCadastro.Equals(value))
                    return;

                dataCadastro = value;
                OnPropertyChanged(nameof(DataCadastro));
            }
        }

        private bool dono;
        public bool Dono
        {
            get
            {
                return dono;
            }
            set
            {
                if (dono == value)
                    return;

                dono = value;
                OnPropertyChanged(nameof(Dono));
            }
        }
    }
}
