/*
 * Async CRUD contract for one entity type; removal and lookup take an internal id or an external
 * id string, both optional.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ProdutoEntities.Interfaces
{
    public interface ICrudIntegracao<TEntity>
    {
        Task<int> AddAsync(TEntity entity);

        Task<int> EditAsync(TEntity entity);

        Task<int> RemoveAsync(int? id = null, string idExterno = null);

        Task<IEnumerable<TEntity>> GetAllAsync();

        Task<TEntity> GetByIdAsync(int? id = null, string idExterno = null);
    }
}
