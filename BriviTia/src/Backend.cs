using System;

namespace BriviTia
{
    /// <summary>
    /// BRIVITIA_BACKEND (e.g. http://127.0.0.1:8765) takes the place of the scheme and host of each
    /// download address; unset, every address stays as written.
    /// </summary>
    internal static class Backend
    {
        public static string Url(string address)
        {
            string backend = Environment.GetEnvironmentVariable("BRIVITIA_BACKEND");
            if (string.IsNullOrEmpty(backend))
                return address;
            return backend.TrimEnd('/') + new Uri(address).PathAndQuery;
        }
    }
}
