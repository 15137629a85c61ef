/*
 * Platform service that exposes one device Contact's addresses, phone numbers, emails and display
 * name as strings.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Services
{
    public interface IDeviceContacts
    {
        Contact Contact { get; set; }

        List<string> GetAddresses();

        List<string> GetPhoneNumbers();

        List<string> GetEmails();

        string GetDisplayName();
    }
}
