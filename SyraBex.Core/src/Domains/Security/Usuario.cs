using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using SyraBex.Core.Domain;
using SyraBex.Core.Domains.Security.Filters;

namespace SyraBex.Core.Domains.Security
{
    public class Usuario : SyraBex.Core.Domain.BaseDomain
    {
        public int IdUsuario { get; set; }
        public int IdPerfilUsuario { get; set; }
        public int IdUsuarioProprietario { get; set; }
        public int IdVendedorUsuario { get; set; }
        public string Nome { get; set; }

        [MaxLength(100, ErrorMessage = "Tamanho máximo do nome completo é de 100 caracteres")]
        public string NomeComercial { get; set; }

        [Required(ErrorMessage = "E-mail é obrigatório")]
        public string Email { get; set; }
        public string Senha { get; set; }
        public string Senha_Salt { get; set; }

        public char? TipoPessoa { get; set; }

        /// <summary>
        /// Validated as a CPF only, although the property name also mentions CNPJ.
        /// </summary>
        [CustomValidationCPF(ErrorMessage = "CPF")]
        public string CNPJCPF { get; set; }

        [CustomValidationCNPJ(ErrorMessage = "CNPJ")]
        public string CNPJ { get; set; }

        /// <summary>
        /// 14 to 15 characters fits a formatted mobile number with area code.
        /// </summary>
        [MinLength(14, ErrorMessage = "Informe um número de celular válido. Não esqueça de digitar o DDD.")]
        [MaxLength(15, ErrorMessage = "Informe um número de celular válido. Não esqueça de digitar o DDD.")]
        public string Telefone { get; set; }

        public string CEP { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Complemento { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string Segmento { get; set; }
        public string Foto { get; set; }
        public string FotoExt { get; set; }

        [Required(ErrorMessage = "Ativo é obrigatório")]
        public bool? Ativo { get; set; }

        public DateTime DataCadastro { get; set; }

        public int NivelAcesso { get; set; }

        [Newtonsoft.Json.JsonIgnore] 
        public NivelAcessoUsuario[] Permissoes
        {
            get
            {
                // Works on a local copy so that NivelAcesso is not changed.
                int _bkpNivelAcesso = this.NivelAcesso;

                // Zero is read as full access.
                if (_bkpNivelAcesso == 0)
                    return new NivelAcessoUsuario[] { NivelAcessoUsuario.Total };

                var values = (NivelAcessoUsuario[])Enum.GetValues(typeof(NivelAcessoUsuario));
                var permissoes = new List<NivelAcessoUsuario>();
                while (_bkpNivelAcesso != 0)
                {
                    // Greedy decomposition: takes the largest flag not above the remainder, e.g.
                    // 8200 gives MenuCatalogoProduto (8192) then ProdutoPreco (8). The enum values
                    // must be ascending for this to work.
                    var item = values.LastOrDefault(p => (int)p <= _bkpNivelAcesso);
                    permissoes.Add(item);
                    // Terminates for any positive value, since Total is 1. A negative value yields
                    // no match, subtracts 0 and never ends.
                    _bkpNivelAcesso -= (int)item;
                }
                return permissoes.ToArray();
            }
        }

        public bool HabilitarCompraOnLine { get; set; }

        /// <summary>
        /// Habilitar a retirada na loja na Venda Balcão
        /// </summary>
        public bool HabilitarRetirarNaLoja { get; set; }

        /// <summary>
        /// Habilitar a retirada online na Venda Balcão
        /// </summary>
        public bool HabilitarRetirarOnline { get; set; }

        public int IdPagSeguroApp { get; set; }
        /// <summary>
        /// Parceiro relacionado ao usuário
        /// </summary>
        public int IdParceiro { get; set; }

        /// <summary>
        /// Habilita o usuario a fazer manutenção de estoque (inserir entradas ou saídas pelo processo)
        /// </summary>
        public bool HabilitarManutencaoEstoque { get; set; }

        /// <summary>
        /// Codigo DC
        /// </summary>
        public string codigoDC { get; set; }

        /// <summary>
        /// Habilita o desconto para o usuario
        /// </summary>
        public bool HabilitaDesconto { get; set; }

        /// <summary>
        /// Desconto para o usuario
        /// </summary>
        public float Desconto { get; set; }

        /// <summary>
        /// Id Parceiro Vinculo
        /// </summary>
        public int IdParceiroVinculo { get; set; }

        /// <summary>
        /// Campo armazena o link que será exibido para o cliente para acessar o BI personalizado
        /// </summary>
        public string LinkBI { get; set; }
    }
}
