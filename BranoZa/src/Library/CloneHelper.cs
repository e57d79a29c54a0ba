/*
 * Deep-copies any object by a Json.NET round trip, the same way AppUtility.DeepCopy does.
 */
using Newtonsoft.Json;

namespace BranoZa.Library
{
    public static class CloneHelper
    {
        public static T Clone<T>(T source)
        {
            var serialized = JsonConvert.SerializeObject(source);
            return JsonConvert.DeserializeObject<T>(serialized);
        }
    }
}
