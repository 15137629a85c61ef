/*
 * Exception type with the standard constructors; ContactChooser catches it around product listing
 * and purchase to alert the user.
 */
using System;

namespace Welvenix.Werk.CrossPlatform.Services
{
	public class InAppBillingException : Exception
	{
		public InAppBillingException() : base()
		{ }
		public InAppBillingException(string msg) : base(msg)
		{ }
		public InAppBillingException(string msg, Exception inner) : base(msg, inner)
		{ }
	}
}
