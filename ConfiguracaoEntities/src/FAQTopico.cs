/*
 * FAQ topic with its questions, ordering and timestamps; Perguntas stays null until assigned, and
 * unset DateTime fields read DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace ConfiguracaoEntities.Entities
{
    public class FaqTopico
    {
        public int IdFaqTopico { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }
        public int IdFaqParceiro { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataUltimaAtualizacao { get; set; }
        public int Ordem { get; set; }
        public List<FaqPergunta> Perguntas { get; set; }
        public int IdParceiro { get; set; }
    }
}
