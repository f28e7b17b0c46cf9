/*
 * Holds one onboarding entry's image, title and description. Each setter notifies through the
 * OnPropertyChanged inherited from BaseDomain only when the value changes.
 */
using System;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class OnboardingItem : BaseDomain
    {
        string imagem = null;
        public string Imagem
        {
            get => imagem;
            set
            {
                // The static string.Equals compares ordinally and accepts nulls, so null over
                // null, or the same text, returns early without a notification.
                if (string.Equals(imagem, value))
                    return;

                imagem = value;
                OnPropertyChanged("Imagem");
            }
        }

        string titulo = null;
        public string Titulo
        {
            get => titulo;
            set
            {
                if (string.Equals(titulo, value))
                    return;

                titulo = value;
                OnPropertyChanged("Titulo");
            }
        }

        string descricao = null;
        public string Descricao
        {
            get => descricao;
            set
            {
                if (string.Equals(descricao, value))
                    return;

                descricao = value;
                OnPropertyChanged("Descricao");
            }
        }
    }
}
