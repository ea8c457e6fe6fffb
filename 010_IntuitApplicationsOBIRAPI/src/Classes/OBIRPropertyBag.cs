/*
 * A string dictionary with helpers that tolerate missing keys.
 */
using System.Collections.Generic;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    public class OBIRPropertyBag : Dictionary<string, string>, IPropertyBag
    {
        /// <summary>
        /// Adds the key or overwrites its value, with the same result as a plain indexer
        /// assignment.
        /// </summary>
        public void SafeAddValue(string key, string value)
        {
            if (!this.ContainsKey(key))
            {
                this.Add(key, value);
            }
            this[key] = value;
        }
        /// <summary>
        /// Stores the default on a miss, so later calls return it. For example, GetValue("a","x")
        /// then GetValue("a","y") both give "x".
        /// </summary>
        public string GetValue(string key, string defaultValue)
        {
            if (!this.ContainsKey(key))
            {
                this.Add(key, defaultValue);
            }
            return this[key];
        }
        public string SafeGetValue(string key)
        {
            if (!this.ContainsKey(key))
            {
                return string.Empty;
            }
            return this[key];
        }
    }
}
