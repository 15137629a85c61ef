/*
 * Platform service contract that returns a base URL string from Get.
 */
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Services
{
    public interface IBaseUrl
    {
        string Get();
    }
}
