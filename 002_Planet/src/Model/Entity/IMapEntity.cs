/*
 * Extends IEntity with only a settable IsVisible flag.
 */
namespace Planet.Model.Entity {
    public interface IMapEntity : IEntity {
        bool IsVisible { get; set; }
    }
}
