// Stand-in for Xamarin.InAppBilling and the store behind it. It answers unpaid: no purchase goes
// through and GetPurchases is empty, unless a test's own call (Store.PayNextPurchases) says
// otherwise. Connect answers later, on the main thread, as a service binding does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Emulator;

namespace Xamarin.InAppBilling
{
    public enum InAppBillingErrorType
    {
        Unknown,
        BillingNotSupported,
    }

    public class Product
    {
        public string ProductId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
        public string Price_Currency_Code { get; set; }
    }

    public class Purchase
    {
        public string OrderId { get; set; }
        public string ProductId { get; set; }
    }

    public delegate void OnConnectedDelegate();
    public delegate void InAppBillingErrorDelegate(InAppBillingErrorType error, string message);
    public delegate void BuyProductErrorDelegate(int responseCode, string sku);
    public delegate void OnProductPurchasedDelegate(int response, Purchase purchase, string purchaseData, string purchaseSignature);
    public delegate void OnProductPurchaseErrorDelegate(int responseCode, string sku);
    public delegate void OnPurchaseFailedValidationDelegate(Purchase purchase, string purchaseData, string purchaseSignature);
    public delegate void OnUserCanceledDelegate();

    public class InAppBillingService
    {
        /// <summary>
        /// Always answers 0, the billing API's OK response, whatever version, package or type is
        /// asked.
        /// </summary>
        public int IsBillingSupported(int apiVersion, string packageName, string type) => 0;
    }

    public class InAppBillingServiceConnection
    {
        readonly Android.App.Activity activity;

        public InAppBillingServiceConnection(Android.App.Activity activity, string publicKey)
        {
            this.activity = activity;
        }

        public event OnConnectedDelegate OnConnected;
        public event InAppBillingErrorDelegate OnInAppBillingError;

        public bool Connected { get; private set; }

        public InAppBillingService Service { get; } = new InAppBillingService();

        public InAppBillingHandler BillingHandler { get; private set; }

        /// <summary>
        /// Binds to the store; the answer comes on the main thread once this call has returned.
        /// </summary>
        public void Connect()
        {
            Phone.Current.Looper.Post(() =>
            {
                BillingHandler = new InAppBillingHandler(activity);
                Connected = true;
                Store.Connections++;
                OnConnected?.Invoke();
            });
        }

        public void Disconnect()
        {
            Connected = false;
            Store.Disconnections++;
        }
    }

    public class InAppBillingHandler
    {
        const int PurchaseRequestCode = 1001;
        internal const string PurchaseAction = "com.android.vending.billing.PURCHASE";

        readonly Android.App.Activity activity;

        internal InAppBillingHandler(Android.App.Activity activity)
        {
            this.activity = activity;
        }

        public event BuyProductErrorDelegate BuyProductError;
        public event OnProductPurchasedDelegate OnProductPurchased;
        public event OnProductPurchaseErrorDelegate OnProductPurchasedError;
        public event OnPurchaseFailedValidationDelegate OnPurchaseFailedValidation;
        public event OnUserCanceledDelegate OnUserCanceled;

        public Task<IList<Product>> QueryInventoryAsync(List<string> skuList, string itemType)
        {
            // itemType is ignored; products come in catalogue order, not skuList order, and any
            // sku not in the catalogue is dropped.
            IList<Product> products = Store.Catalogue.Where(p => skuList.Contains(p.ProductId)).ToList();
            return Task.FromResult(products);
        }

        /// <summary>
        /// Starts the store's purchase screen; its answer comes back through the activity's
        /// OnActivityResult, which hands it to HandleActivityResult.
        /// </summary>
        public void BuyProduct(Product product)
        {
            var intent = new Android.Content.Intent(PurchaseAction, Android.Net.Uri.Parse("store://" + product.ProductId));
            Phone.Current.Looper.Post(() => activity.StartActivityForResult(intent, PurchaseRequestCode));
        }

        public void HandleActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            if (requestCode != PurchaseRequestCode)
                return;
            if (resultCode != Android.App.Result.Ok)
            {
                OnUserCanceled?.Invoke();
                return;
            }
            var purchase = Store.Owned.LastOrDefault(p => p.ProductId == data.Data.LastPathSegment);
            // The response code is always 0; the order id is passed as purchaseData and the
            // signature is empty, where the store would send its signed purchase JSON.
            OnProductPurchased?.Invoke(0, purchase, purchase.OrderId, "");
        }

        public IList<Purchase> GetPurchases(string itemType)
        {
            lock (Store.Owned)
                return Store.Owned.ToList();
        }

        /// <summary>
        /// Remove matches by reference, so only a Purchase object taken from GetPurchases or
        /// OnProductPurchased is found and consumed.
        /// </summary>
        public bool ConsumePurchase(Purchase purchase)
        {
            lock (Store.Owned)
                return Store.Owned.Remove(purchase);
        }
    }

    /// <summary>
    /// The store's side: a small catalogue and the purchases the user owns.
    /// </summary>
    public static class Store
    {
        internal static readonly List<Product> Catalogue = new List<Product>
        {
            new Product { ProductId = "add_clients_10", Title = "10 clients", Description = "Add 10 more clients", Price = "$0.99", Price_Currency_Code = "USD" },
            new Product { ProductId = "add_client_25", Title = "25 clients", Description = "Add 25 more clients", Price = "$1.99", Price_Currency_Code = "USD" },
            new Product { ProductId = "add_client_50", Title = "50 clients", Description = "Add 50 more clients", Price = "$2.99", Price_Currency_Code = "USD" },
            new Product { ProductId = "add_client_100", Title = "100 clients", Description = "Add 100 more clients", Price = "$4.99", Price_Currency_Code = "USD" },
        };

        internal static readonly List<Purchase> Owned = new List<Purchase>();

        /// <summary>
        /// For tests only: the next N purchase screens end in a payment.
        /// </summary>
        public static int PayNextPurchases { get; set; }

        public static int Connections { get; internal set; }

        public static int Disconnections { get; internal set; }

        internal static void Reset()
        {
            PayNextPurchases = 0;
            Connections = Disconnections = 0;
            lock (Owned)
                Owned.Clear();
        }

        /// <summary>
        /// The purchase screen: unpaid unless a test asked for a payment.
        /// </summary>
        internal static Android.App.Result Purchase(Android.Content.Intent intent)
        {
            if (PayNextPurchases <= 0)
                return Android.App.Result.Canceled;
            PayNextPurchases--;
            lock (Owned)
                Owned.Add(new Purchase { ProductId = intent.Data.LastPathSegment, OrderId = "order-" + Guid.NewGuid().ToString("N") });
            return Android.App.Result.Ok;
        }
    }
}
