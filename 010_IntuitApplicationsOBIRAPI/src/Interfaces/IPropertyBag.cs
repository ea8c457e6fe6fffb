/*
 * A dictionary of string keys and string values, with one extra add method and two extra get
 * methods, one of which takes a default.
 */
using System.Collections.Generic;

namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IPropertyBag : IDictionary<string, string>
    {
        void SafeAddValue(string key, string value);
        string GetValue(string key, string defaultValue);
        string SafeGetValue(string key);
    }
}
