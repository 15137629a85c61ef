/*
 * In-app purchase contract: connect, list products, buy one, and report existing purchases through
 * the addCredits callback, which takes an int.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Services
{
    public interface IInAppBilling
    {
        bool IsConnected { get; }

        Task Connect();

        void Disconnect();

        Task BuyProduct(IProduct p);

        Task<List<IProduct>> GetProductList();

        void CheckForPurchases(Action<int> addCredits);
    }
}
