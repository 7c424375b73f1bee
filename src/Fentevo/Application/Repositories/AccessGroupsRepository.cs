/*
 * Stores one access rule of a group at a place through the generic object mapper.
 */
using Fentevo.Domain;
using Fentevo.DomainMapper;

namespace Fentevo.Application.Repositories
{
    public static class AccessGroupsRepository
    {
        public static void AddAccess(Access access)
        {
            FentevoObjectCollection<Access>.Insert(access);
        }
    }
}
