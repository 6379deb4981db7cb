/*
 * Wraps Newtonsoft.Json under parse and stringify names, and declares the shapes of the server's
 * alreadyMinted and submit replies.
 */
using Newtonsoft.Json;

public static class JSON
{
    public static T parse<T>(string json)
    {
        return JsonConvert.DeserializeObject<T>(json);
    }

    public static string stringify(object value)
    {
        return JsonConvert.SerializeObject(value);
    }

    public class AlreadyMintedResponse
    {
        public bool alreadyMinted;
    }

    public class SubmitResponse
    {
        public string txHash;
        public string error;
    }
}
