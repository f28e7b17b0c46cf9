/*
 * Reads and stores share texts keyed by EnumTipoTextoCompartilhamento, with shortcut getters for
 * catalog, product and order texts.
 */
using System.Threading.Tasks;
using UsuarioEntities.Enum;

namespace SyraBex.Services
{
    public interface IShareTextService
    {
        Task<string> GetCatalogShareTextOrDefaultIfNotExistsAsync();

        Task<string> GetProductShareTextOrDefaultIfNotExistsAsync();

        Task<string> GetOrderShareTextOrDefaultIfNotExistsAsync();

        Task<string> GetShareTextOrDefaultIfNotExistsBasedOnTypeAsync(
            EnumTipoTextoCompartilhamento tipoTextoCompartilhamento);

        /// <summary>
        /// Typed read without the OrDefault fallback that the other getters name.
        /// </summary>
        Task<string> GetShareTextBasedOnTypeAsync(EnumTipoTextoCompartilhamento tipoTextoCompartilhamento);

        /// <summary>
        /// Saves the text for the given kind.
        /// </summary>
        Task UpdateShareTextBasedOnTypeAsync(EnumTipoTextoCompartilhamento tipoTextoCompartilhamento,
            string text);
    }
}
