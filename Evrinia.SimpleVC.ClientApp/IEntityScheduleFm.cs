/*
 * Contract for a type that exposes one read-only ISlnEntity.
 */
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp
{
    public interface IEntityScheduleFm
    {
        ISlnEntity Entity { get; }
    }
}
