/*
 * Reads and updates the user's customizable share texts for products, orders and catalogs through
 * the Usuario API, falling back to built-in templates. Each per-type OrDefault method awaits
 * GetShareTextBasedOnTypeAsync, which throws on a null response or non-Ok code and returns null
 * for blank text. The wrappers turn both outcomes into the matching default, so callers get a text
 * instead of an exception. GetShareTextOrDefaultIfNotExistsBasedOnTypeAsync picks the wrapper by
 * enum, and updates use PUT on the same route.
 */
using Prism.Services;
using System;
using System.Threading.Tasks;
using SyraBex.ApiAccess;
using SyraBex.Core.Domain;
using SyraBex.Models;
using UsuarioEntities;
using System.Web;
using UsuarioEntities.Enum;

namespace SyraBex.Services
{
    public class ShareTextService : ApiServiceModel, IShareTextService
    {
        /// <summary>
        /// Each template embeds the Value of the TagTextoCompartilhamento placeholders, and these
        /// are returned unresolved, exactly as in the text.
        /// </summary>
        private static readonly string DEFAULT_PRODUCT_SHARE_TEXT = $"Olá, olha que legal este produto que a {TagTextoCompartilhamento.TAG_NOME_FANTASIA.Value} tem para te oferecer:\n\n" +
            $"{TagTextoCompartilhamento.TAG_PRODUTO_NOME.Value}\n\n" +
            $"{TagTextoCompartilhamento.TAG_PRODUTO_PRECO.Value}\n\n" +
            $"Acesse o link do produto e veja mais detalhes: {TagTextoCompartilhamento.TAG_PRODUTO_LINK.Value}";

        private static readonly string DEFAULT_ORDER_SHARE_TEXT = $"{TagTextoCompartilhamento.TAG_NOME_FANTASIA.Value} - Pedido {TagTextoCompartilhamento.TAG_PEDIDO_LINK.Value}";

        private static readonly string DEFAULT_CATALOG_SHARE_TEXT = $"Catálogo - {TagTextoCompartilhamento.TAG_CATALOGO_NOME.Value} {TagTextoCompartilhamento.TAG_CATALAGO_LINK.Value}";

        public ShareTextService(IPageDialogService alertService, ISnackBarService snackBarService, IPushWooshService pushWooshService)
            : base(alertService, snackBarService, pushWooshService)
        {
        }

        public async Task<string> GetCatalogShareTextOrDefaultIfNotExistsAsync()
        {
            try
            {
                // The ?? applies to the awaited result, so blank server text gives the default;
                // any exception, including the non-Ok failure thrown below, is caught and also
                // gives the default.
                return await GetShareTextBasedOnTypeAsync(EnumTipoTextoCompartilhamento.Catalogo) ?? DEFAULT_CATALOG_SHARE_TEXT;
            }
            catch (Exception)
            {
                return DEFAULT_CATALOG_SHARE_TEXT;
            }
        }

        public async Task<string> GetOrderShareTextOrDefaultIfNotExistsAsync()
        {
            try
            {
                return await GetShareTextBasedOnTypeAsync(EnumTipoTextoCompartilhamento.Pedido) ?? DEFAULT_ORDER_SHARE_TEXT;
            }
            catch (Exception)
            {
                return DEFAULT_ORDER_SHARE_TEXT;
            }
        }

        public async Task<string> GetProductShareTextOrDefaultIfNotExistsAsync()
        {
            try
            {
                return await GetShareTextBasedOnTypeAsync(EnumTipoTextoCompartilhamento.Produto) ?? DEFAULT_PRODUCT_SHARE_TEXT;
            }
            catch (Exception)
            {
                return DEFAULT_PRODUCT_SHARE_TEXT;
            }
        }

        public async Task<string> GetShareTextBasedOnTypeAsync(EnumTipoTextoCompartilhamento tipoTextoCompartilhamento)
        {
            // The enum is interpolated by member name, so the Produto case calls
            // Usuario/TextoCompartilhamento/Produto, with authentication on.
            ServiceResponseResult<string> retorno = await Get<ServiceResponseResult<string>>(
                SharedFunction.GetUrlApi(UrlApiBase.Usuario),
                $"Usuario/TextoCompartilhamento/{tipoTextoCompartilhamento}",
                callerMemberName: nameof(GetShareTextBasedOnTypeAsync),
                useAuthentication: true);

            // Code is cast to ServiceResponseCode; any value other than Ok is treated as a
            // failure.
            if (retorno == null || (ServiceResponseCode)retorno.Code != ServiceResponseCode.Ok)
            {
                throw new Exception("Houve um problema ao recuperar as informações!");
            }

            // Whitespace-only or empty results become null so the callers' ?? picks the default
            // template.
            return (!string.IsNullOrWhiteSpace(retorno?.Result)) ? retorno?.Result : null;
        }

        /// <summary>
        /// Not async: the wrapper's task is returned directly, so an unmapped enum value throws
        /// synchronously at the call rather than through the returned task.
        /// </summary>
        public Task<string> GetShareTextOrDefaultIfNotExistsBasedOnTypeAsync(EnumTipoTextoCompartilhamento tipoTextoCompartilhamento)
        {
            switch (tipoTextoCompartilhamento)
            {
                case EnumTipoTextoCompartilhamento.Produto:
                    return GetProductShareTextOrDefaultIfNotExistsAsync();
                case EnumTipoTextoCompartilhamento.Pedido:
                    return GetOrderShareTextOrDefaultIfNotExistsAsync();
                case EnumTipoTextoCompartilhamento.Catalogo:
                    return GetCatalogShareTextOrDefaultIfNotExistsAsync();
                default:
                    throw new ArgumentException($"[{nameof(EnumTipoTextoCompartilhamento)}] para o valor [{tipoTextoCompartilhamento}] não mapeado");
            }
        }

        public async Task UpdateShareTextBasedOnTypeAsync(EnumTipoTextoCompartilhamento tipoTextoCompartilhamento, string text)
        {
            // The request body wraps the text in an object with a single Texto member.
            var textToSend = new
            {
                Texto = text
            };

            ServiceResponseResult<string> retorno = await Put<ServiceResponseResult<string>>(
                SharedFunction.GetUrlApi(UrlApiBase.Usuario),
                $"Usuario/TextoCompartilhamento/{tipoTextoCompartilhamento}",
                textToSend,
                callerMemberName: nameof(UpdateShareTextBasedOnTypeAsync),
                useAuthentication: true);

            // Unlike the read path, failures here are thrown to the caller and no default is
            // applied.
            if (retorno == null || (ServiceResponseCode)retorno.Code != ServiceResponseCode.Ok)
            {
                throw new Exception("Houve um problema ao atualizar as informações!");
            }
        }
    }
}
