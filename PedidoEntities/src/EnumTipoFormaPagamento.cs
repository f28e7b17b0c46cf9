/*
 * Lists payment-method codes, each pinned to an explicit number, so stored or exchanged values
 * keep their meaning only while these numbers stay unchanged.
 */
using System.ComponentModel;

namespace PedidoEntities
{
    /// <summary>
    /// The default is SyraBex (278), not zero; zero is not a member, so an unset field holds an
    /// undefined value.
    /// </summary>
    [DefaultValue(EnumTipoFormaPagamento.SyraBex)]
    public enum EnumTipoFormaPagamento
    {
        SyraBex = 278,
        visa = 313,
        mastercard = 314,
        amex = 315,
        diners = 316,
        hipercard = 317,
        elo = 318,
        Boleto = 319,
        /// <summary>
        /// The Braspag codes are contiguous from 258 to 276, below SyraBex's 278.
        /// </summary>
        VisaBraspag = 258,
        MasterCardBraspag = 259,
        VisaDebitoBraspag = 260,
        MasterCardDebitoBraspag = 261,
        AmexBraspag = 262,
        EloBraspag = 263,
        AuraBraspag = 264,
        JcbBraspag = 265,
        DinersBraspag = 266,
        DiscoverBraspag = 267,
        HipercardBraspag = 268,
        HiperBraspag = 269,
        CabalBraspag = 270,
        NaranjaBraspag = 271,
        NevadaBraspag = 272,
        CarnetBraspag = 273,
        CredentialBraspag = 274,
        BoletoBraspag = 275,
        TransferenciaBancariaBraspag = 276,
        PagamentoOffline = 240,
        /// <summary>
        /// The MP members are declared from 334 down to 325. Enum.GetValues returns members sorted
        /// by value, not in declaration order.
        /// </summary>
        pixMP = 334,
        ProMP = 333,
        bolbradescoMP = 332,
        melicardMP = 331,
        eloMP = 330,
        dinersMP = 329,
        amexMP = 328,
        hipercardMP = 327,
        masterMP = 326,
        visaMP = 325
    }
}
