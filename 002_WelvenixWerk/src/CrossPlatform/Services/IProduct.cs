/*
 * Read-only description of a purchasable product; Price is a display string, not a number.
 */
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Services
{
    public interface IProduct
    {
        string Name { get; }

        string Id { get; }

        string Description { get; }

        string Price { get; }
    }
}
