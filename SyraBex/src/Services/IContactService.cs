/*
 * Asynchronously fetches the user's contacts as a list of UserContact.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SyraBex.Models;

namespace SyraBex.Services
{
    public interface IContactService
    {
        Task<List<UserContact>> GetAllContacts();
    }
}
