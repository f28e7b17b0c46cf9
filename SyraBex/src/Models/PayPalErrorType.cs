/*
 * Classifies PayPal-related errors; two members reuse the values of others.
 */
namespace SyraBex.Models
{
    public enum PayPalErrorType
    {
        Unknow,
        CreatePartnerReferral,
        InsertGateWayPayPal,
        PermissionsGranted,
        AccountStatus,
        EmailConfirmed,
        BrowserClosed,
        CPF_CNPJ,
        /// <summary>
        /// Same value as EmailConfirmed, so these two members cannot be told apart once stored.
        /// </summary>
        EmailUnconfirmed = EmailConfirmed,
        INTERNAL = Unknow
    }
}
