/*
 * Checks the document helpers: CPF and CNPJ check digits through Util, the combined ValidaCPFCNPJ,
 * the CPF and CNPJ validation attributes, the InscricaoEstadual parser, and the e-mail and text
 * helpers. Each fact calls the static helpers or new attribute instances directly, so the tests
 * share no state and need no running app.
 */
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain.Common;
using SyraBex.Core.Domain.Util;
using SyraBex.Core.Domains.Security.Filters;
using Xunit;

namespace SyraBex.Tests
{
    /// <summary>
    /// The document rules that customer and user registration rest on.
    /// </summary>
    public class DocumentosTests
    {
        [Fact]
        public void CpfECnpj_ValidosEInvalidos()
        {
            // Each CPF and CNPJ pair differs only in the last check digit, so one passing and one
            // failing case pin the digit calculation, and the masked forms show punctuation is
            // accepted.
            Assert.True(Util.ValidaCPF("529.982.247-25"));
            Assert.False(Util.ValidaCPF("529.982.247-24"));
            Assert.True(Util.ValidaCNPJ("11.222.333/0001-81"));
            Assert.False(Util.ValidaCNPJ("11.222.333/0001-82"));
            // Input too short for a CNPJ yields false rather than an exception.
            Assert.False(Util.ValidaCNPJ("123"));

            // The combined check picks CNPJ past 11 digits and turns bad input into false.
            Assert.True(Util.ValidaCPFCNPJ("52998224725"));
            Assert.True(Util.ValidaCPFCNPJ("11222333000181"));
            Assert.False(Util.ValidaCPFCNPJ("11222333000180"));
            Assert.False(Util.ValidaCPFCNPJ("abc"));
        }

        [Fact]
        public void AtributosDeValidacao_DocumentoVazioPassa()
        {
            var cpf = new CustomValidationCPFAttribute();
            var cnpj = new CustomValidationCNPJAttribute();

            // Null and empty strings pass both attributes, so a blank optional document field is
            // not rejected, and only a filled-in number reaches the digit check.
            Assert.True(cpf.IsValid(null));
            Assert.True(cpf.IsValid(""));
            Assert.True(cpf.IsValid("52998224725"));
            Assert.False(cpf.IsValid("52998224720"));
            Assert.True(cnpj.IsValid(""));
            Assert.True(cnpj.IsValid("11222333000181"));
            Assert.False(cnpj.IsValid("11222333000100"));
        }

        [Fact]
        public void InscricaoEstadual_VaziaEIsentaCurtaInvalida()
        {
            Assert.True(InscricaoEstadual.TryParse("", out var isenta));
            Assert.Equal("Isento", isenta.ReturnValueOrDefault());

            // A masked number is accepted, and GetOnlyNumbers strips the punctuation from it.
            Assert.True(InscricaoEstadual.TryParse("110.042.490.114", out var valida));
            Assert.Equal("110042490114", valida.GetOnlyNumbers());

            // A short number makes TryParse return false, while Parse on the same kind of input
            // throws ArgumentException.
            Assert.False(InscricaoEstadual.TryParse("12.345", out _));
            Assert.Throws<System.ArgumentException>(() => InscricaoEstadual.Parse("1234"));
        }

        [Fact]
        public void EmailETextos()
        {
            Assert.True(Util.ValidaEmail("vendedor@loja.example"));
            Assert.False(Util.ValidaEmail("vendedor@"));
            Assert.False(Util.ValidaEmail("sem arroba.example"));
            Assert.Equal("12345678", Util.RemoveNaoNumericos("12.345-678"));
            Assert.Equal("Sao Joao", "São João".RemoverAcentuacao());
        }
    }
}
