/*
 * Key-value store for string values, with Get and Put methods, an indexer, and Contains and Remove
 * by key.
 */
using System;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Services
{
    public interface IDeviceStorage
    {
        String Get(String key);

        String this[String key] { get; set; }

        void Put(String key, String value);

        Boolean Contains(String key);

        void Remove(String key);
    }
}
