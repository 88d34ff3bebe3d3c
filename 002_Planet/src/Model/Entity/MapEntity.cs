/*
 * Entity with an added IsVisible flag that callers set and read.
 */
using Planet.Model.Map   ;

namespace Planet.Model.Entity
{
    public abstract class MapEntity : Entity, IMapEntity
    {
        protected MapEntity(IMap map) : base(map)
        {
        }

        public bool IsVisible { get; set; }
    }
}
