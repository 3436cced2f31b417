using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace CommonLib
{
    /// <summary>
    /// JSON on Newtonsoft: property names in lower camel case (dictionary keys as they are),
    /// null values left out. format=true indents the text.
    /// </summary>
    public static class Json
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            NullValueHandling = NullValueHandling.Ignore
        };

        public static T parseObject<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static List<T> parseArray<T>(this string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json);
        }

        public static string toJsonString(this object obj, bool format = false)
        {
            return JsonConvert.SerializeObject(obj, format ? Formatting.Indented : Formatting.None, settings);
        }
    }
}
