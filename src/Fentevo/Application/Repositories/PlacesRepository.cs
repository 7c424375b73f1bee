using Fentevo.Domain;
using Fentevo.DomainMapper;

namespace Fentevo.Application.Repositories
{
    public static class PlacesRepository
    {
        /// <summary>
        /// Stores the place under the parent and returns its id.
        /// </summary>
        public static int AddPlace(Place place, int parentId, int connectedReader)
        {
            place.Parent = parentId;
            place.ConnectedReader = connectedReader;
            FentevoObjectCollection<Place>.Insert(place);
            return place.Id;
        }

        public static Place GetPlace(int id)
        {
            return FentevoObjectCollection<Place>.Get(id);
        }

        /// <summary>
        /// Deletes the place, the places under it and the accesses to them.
        /// </summary>
        public static void DeletePlaceAndChildren(Place place)
        {
            foreach (Place child in FentevoObjectCollection<Place>.Select("Parent", place.Id))
                DeletePlaceAndChildren(child);
            FentevoObjectCollection<Access>.Delete("PlaceId", place.Id);
            FentevoObjectCollection<Place>.Delete("Id", place.Id);
        }
    }
}
