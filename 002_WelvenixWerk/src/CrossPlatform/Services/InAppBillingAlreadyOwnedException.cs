/*
 * Exception type with the three standard constructors; ContactChooser catches it from BuyProduct
 * to credit purchases already owned.
 */
using System;

namespace Welvenix.Werk.CrossPlatform.Services
{
	public class InAppBillingAlreadyOwnedException : Exception
	{
		public InAppBillingAlreadyOwnedException() : base()
		{ }
		public InAppBillingAlreadyOwnedException(string msg) : base(msg)
		{ }
		public InAppBillingAlreadyOwnedException(string msg, Exception inner) : base(msg, inner)
		{ }
	}
}
