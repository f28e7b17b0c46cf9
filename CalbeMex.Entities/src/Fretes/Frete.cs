/*
 * Defines the Frete entity with its state, cities and value rows, plus the EFreteTipo and
 * EFreteRegiao enums used by Frete and FretePagamento.
 */
using System.Collections.Generic;
using CalbeMex.Entities.Cidades;
using CalbeMex.Entities.Estados;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.Fretes
{
    public class Frete : BaseDomain
    {
        public int Id { get; set; }
        public string Nome { get; set; }

        /// <summary>
        /// Unlike the other bools here, Ativo starts true, so a new Frete is active until changed.
        /// </summary>
        public bool Ativo { get; set; } = true;
        public bool Obrigatorio { get; set; }
        public EFreteTipo Tipo { get; set; }
        public EFreteRegiao Regiao { get; set; }
        /// <summary>
        /// Estado has no initializer and is null until it is set.
        /// </summary>
        public Estado Estado { get; set; }
        /// <summary>
        /// Valores and Cidades start as empty lists, so they can be enumerated without a null
        /// check.
        /// </summary>
        public IEnumerable<FreteValor> Valores { get; set; } = new List<FreteValor>();
        public IEnumerable<Cidade> Cidades { get; set; } = new List<Cidade>();
    }
    public enum EFreteTipo
    {
        RetiradaNaLoja = 1,
        ACombinar = 2,
        DeliveryCenter = 3,
        Neo = 4,
        GestaoDeFrete = 5,
        CliqueRetire = 6,
        Entrega = 7,
        TakeMe = 8,
        ColetaAgendada = 9,

        // Names the app uses for the types above.
        Retirada = RetiradaNaLoja,
        Combinado = ACombinar,
        Padrao = GestaoDeFrete,
        EntregaPropria = Entrega,
        /// <summary>
        /// EntregaPropria and EntregaLocal both equal Entrega (7), so a switch cannot give them
        /// separate cases, and Enum.ToString for 7 may return any of the three names.
        /// </summary>
        EntregaLocal = Entrega
    }

    public enum EFreteRegiao
    {
        Pais = 1,
        Estado = 2,
        Cidade = 3,
        /// <summary>
        /// Especifica equals Cidade (3), and no member has 0, so an unset region matches no name.
        /// </summary>
        Especifica = Cidade
    }
}
