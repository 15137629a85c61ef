/*
 * Wraps the Xamarin.InAppBilling service connection for Google Play, offering connect, product
 * listing, buying and restoring of consumable credit packs. Callback-driven billing events become
 * blocking waits: Connect and BuyProduct run in a started task, hold a lock, start the operation
 * and sleep in Monitor.Wait until an event handler stores the outcome in shared fields and pulses
 * that lock. Connect must finish first, since it attaches the purchase handlers and the other
 * calls throw when not connected. Each successful purchase is consumed, so the same pack can be
 * bought again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Welvenix.Werk.CrossPlatform;
using Welvenix.Werk.CrossPlatform.Services;
using Xamarin.Forms;
using Xamarin.InAppBilling;

[assembly: Xamarin.Forms.Dependency(typeof(Welvenix.Werk.Droid.Services.InAppBilling))]

namespace Welvenix.Werk.Droid.Services
{
	class InAppBilling : IInAppBilling
	{
		/// <summary>
		/// A failed purchase with this response code raises InAppBillingAlreadyOwnedException
		/// instead of the general exception.
		/// </summary>
		private const int ItemAlreadyOwnedResponseCode = 7;

		/// <summary>
		/// Product ids queried by GetProductList; CheckForPurchases maps the same ids to credit
		/// counts.
		/// </summary>
		private List<string> InventoryItems;
		private InAppBillingServiceConnection Connection;
		/// <summary>
		/// Guards ConnectionStatus, ConnectError and ConnectErrorMessage between the connection
		/// events and Connect.
		/// </summary>
		private object ConnectLock;
		private bool ConnectionStatus;
		private InAppBillingErrorType ConnectError;
		private string ConnectErrorMessage;
		/// <summary>
		/// Guards the Buy fields and Purchase, which the purchase handlers write and BuyProduct
		/// reads.
		/// </summary>
		private object BuyLock;
		private int BuyResponseCode;
		private string BuyResponseSku;
		private bool BuyResponseStatus;
		private bool BuyResponded;
		private Purchase Purchase;

		public InAppBilling()
		{
			InventoryItems = new List<string>() {
				"android.test.purchased",
				"add_clients_10",
				"add_client_25",
				"add_client_50",
				"add_client_100"
			};
			ConnectLock = new object();
			BuyLock = new object();
			Connection = new InAppBillingServiceConnection(Forms.Context as Activity, Constants.GooglePlayStoreLicenseKey);
			// A handler on another thread blocks on ConnectLock until Connect's Monitor.Wait
			// releases it, so its pulse cannot be lost.
			Connection.OnConnected += () =>
			{
				lock (ConnectLock)
				{
					ConnectionStatus = true;
					System.Threading.Monitor.Pulse(ConnectLock);
				}
			};
			Connection.OnInAppBillingError += (error, message) =>
			{
				lock (ConnectLock)
				{
					ConnectionStatus = false;
					ConnectError = error;
					ConnectErrorMessage = message;
					System.Threading.Monitor.Pulse(ConnectLock);
				}
			};
		}

		/// <summary>
		/// Asks the billing service about in-app items and treats a result of 0 as supported; false
		/// whenever not connected.
		/// </summary>
		public bool IsSupported => IsConnected && Connection.Service.IsBillingSupported(3, Forms.Context.PackageName, "inapp") == 0;
		public bool IsConnected => (Connection != null && Connection.Connected);

		public Task Connect()
		{
			return Task.Factory.StartNew(() =>
			{
				lock (ConnectLock)
				{
					try
					{
						Connection.Connect();
						// Wait releases ConnectLock until OnConnected or OnInAppBillingError
						// pulses; ConnectionStatus then tells which one fired.
						System.Threading.Monitor.Wait(ConnectLock);
						if (!ConnectionStatus)
						{
							throw new InAppBillingException(ConnectErrorMessage);
						}
						// Purchase handlers are attached only after a successful connection,
						// because BillingHandler is used from here on.
						Connection.BillingHandler.BuyProductError += BuyProductError;
						Connection.BillingHandler.OnProductPurchased += ProductPurchasedSuccess;
						Connection.BillingHandler.OnProductPurchasedError += ProductPurchasedError;
						Connection.BillingHandler.OnPurchaseFailedValidation += PurchaseFailedValidation;
						Connection.BillingHandler.OnUserCanceled += UserCanceled;
					}
					catch (Java.Lang.RuntimeException ex)
					{
						// A Java runtime error while connecting is reported as billing not
						// supported, with the original exception wrapped.
						throw new InAppBillingException("Billing not supported", ex);
					}
				}
			});
		}

		public void Disconnect()
		{
			Connection.Disconnect();
		}

		public async Task<List<IProduct>> GetProductList()
		{
			if (!IsConnected)
				throw new InAppBillingException("Not connected");

			// Queries Google Play for the InventoryItems ids; a null answer yields an empty list.
			var googleProducts = await Connection.BillingHandler.QueryInventoryAsync(InventoryItems, "inapp");

			var productList = new List<IProduct>();
			if (googleProducts != null)
				foreach (var p in googleProducts)
					productList.Add(new Product { GoogleProduct = p });

			return productList;
		}

		public Task BuyProduct(IProduct p)
		{
			if (!IsConnected)
				throw new InAppBillingException("Not connected");

			// p must be a Product from GetProductList, since its GoogleProduct is what gets
			// bought.
			return Task.Factory.StartNew(() =>
			{
				var product = p as Product;
				lock (BuyLock)
				{
					// Cleared before starting, so an answer left over from an earlier purchase is
					// not taken as this one's.
					BuyResponded = false;
					Connection.BillingHandler.BuyProduct(product.GoogleProduct);
					// A handler running synchronously on this thread re-enters the held lock and
					// sets BuyResponded first, so Wait is skipped; a handler on another thread
					// waits for BuyLock until Wait releases it.
					if (!BuyResponded)
						System.Threading.Monitor.Wait(BuyLock);
					if (!BuyResponseStatus)
					{
						// A failure carrying ItemAlreadyOwnedResponseCode gets its own exception
						// type; every other failure gets the general one.
						if (BuyResponseCode == ItemAlreadyOwnedResponseCode)
							throw new InAppBillingAlreadyOwnedException();

						throw new InAppBillingException();
					}

					try
					{
						// Analytics is best effort: any exception here, such as an unparsable
						// price, is ignored and the purchase is still consumed.
						var monEvent = new Amazon.MobileAnalytics.MobileAnalyticsManager.MonetizationEvent();
						monEvent.Quantity = 1.0;
						// Parses the localized price string with the current culture, allowing
						// whitespace, a sign, decimal and thousands separators and the culture's
						// currency symbol.
						monEvent.ItemPrice = Double.Parse(product.GoogleProduct.Price, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.AllowCurrencySymbol);
						monEvent.ProductId = product.Id;
						monEvent.ItemPriceFormatted = product.Price;
						monEvent.Store = "Google Play Store";
						monEvent.TransactionId = Purchase.OrderId;
						monEvent.Currency = product.GoogleProduct.Price_Currency_Code;

						App.AnalyticsManager.RecordEvent(monEvent);
					}
					catch (Exception)
					{
					}

					// Consuming lets the pack be bought again; a refusal fails the whole purchase
					// task.
					if (!Connection.BillingHandler.ConsumePurchase(Purchase))
						throw new InAppBillingException();
				}
			});
		}

		/// <summary>
		/// Hands the purchase activity's result to the billing handler, which the purchase events
		/// BuyProduct waits on depend on; ignored when not connected.
		/// </summary>
		public void BuyProductActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
		{
			if (IsConnected)
				Connection.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
		}

		/// <summary>
		/// Each handler below records its outcome under BuyLock, sets BuyResponded and pulses,
		/// waking BuyProduct.
		/// </summary>
		private void BuyProductError(int responseCode, string sku)
		{
			lock (BuyLock)
			{
				BuyResponseStatus = false;
				BuyResponseCode = responseCode;
				BuyResponseSku = sku;
				BuyResponded = true;
				System.Threading.Monitor.Pulse(BuyLock);
			}
		}

		/// <summary>
		/// A cancellation counts as a failure without setting a response code.
		/// </summary>
		private void UserCanceled()
		{
			lock (BuyLock)
			{
				BuyResponseStatus = false;
				BuyResponded = true;
				System.Threading.Monitor.Pulse(BuyLock);
			}
		}

		private void PurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature)
		{
			lock (BuyLock)
			{
				BuyResponseStatus = false;
				BuyResponded = true;
				System.Threading.Monitor.Pulse(BuyLock);
			}
		}

		private void ProductPurchasedError(int responseCode, string sku)
		{
			lock (BuyLock)
			{
				BuyResponseStatus = false;
				BuyResponseCode = responseCode;
				BuyResponseSku = sku;
				BuyResponded = true;
				System.Threading.Monitor.Pulse(BuyLock);
			}
		}

		/// <summary>
		/// Stores the purchase so BuyProduct can log and consume it.
		/// </summary>
		private void ProductPurchasedSuccess(int response, Purchase purchase, string purchaseData, string purchaseSignature)
		{
			lock (BuyLock)
			{
				Purchase = purchase;
				BuyResponseStatus = true;
				BuyResponded = true;
				System.Threading.Monitor.Pulse(BuyLock);
			}
		}

		/// <summary>
		/// Consumes every owned in-app purchase and credits the pack size for each one consumed;
		/// for example add_client_25 calls addCredits(25), and an id outside the map calls
		/// addCredits(0).
		/// </summary>
		public void CheckForPurchases(Action<int> addCredits)
		{
			if (!IsConnected)
				throw new InAppBillingException("Not connected");

			var purchases = Connection.BillingHandler.GetPurchases("inapp");
			if (purchases != null)
				foreach (var p in purchases)
				{
					if (Connection.BillingHandler.ConsumePurchase(p))
					{
						int quantity = 0;
						// The test product id credits the same as the 10-pack.
						if (p.ProductId.CompareTo("add_clients_10") == 0 || p.ProductId.CompareTo("android.test.purchased") == 0)
							quantity = 10;
						else if (p.ProductId.CompareTo("add_client_25") == 0)
							quantity = 25;
						else if (p.ProductId.CompareTo("add_client_50") == 0)
							quantity = 50;
						else if (p.ProductId.CompareTo("add_client_100") == 0)
							quantity = 100;
						addCredits(quantity);
					}
				}
		}
	}

	/// <summary>
	/// Adapts a Xamarin.InAppBilling product to IProduct; GoogleProduct must be set before any
	/// property is read.
	/// </summary>
	public class Product : IProduct
	{
		public Xamarin.InAppBilling.Product GoogleProduct { get; set; }

		public string Name => GoogleProduct.Title;
		public string Id => GoogleProduct.ProductId;
		public string Description => GoogleProduct.Description;
		public string Price => GoogleProduct.Price;
		public string Currency => GoogleProduct.Price_Currency_Code;
	}
}
