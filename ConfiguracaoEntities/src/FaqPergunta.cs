/*
 * One FAQ question row tied to a topic by IdFaqTopico, with ordering, an active flag and
 * timestamps that default to DateTime.MinValue.
 */
using System;

namespace ConfiguracaoEntities.Entities
{
    public class FaqPergunta
    {
        public int IdFaqPergunta { get; set; }
        public string Pergunta { get; set; }
        public string Descricao { get; set; }
        public int Ordem { get; set; }
        public bool Ativo { get; set; }
        public int IdFaqTopico { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataUltimaAtualizacao { get; set; }
    }


}
