/*
 * Sends one blocking HTTP request and hands the response body to onSuccess, or the message of any
 * failure, a non-success status included, to onError; a given body goes as UTF-8 JSON.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;

public static class Networking
{
    private static readonly HttpClient client = new HttpClient();

    public static void Fetch(string url, Action<string> onSuccess, Action<string> onError, string method = "GET", string body = null)
    {
        string text;
        try
        {
            HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), url);
            if (body != null)
            {
                request.Content = new StringContent(body, Encoding.UTF8, "application/json");
            }

            HttpResponseMessage response = client.Send(request);
            response.EnsureSuccessStatusCode();
            text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
        }
        catch (Exception e)
        {
            onError(e.Message);
            return;
        }

        // Called outside the try, so an exception from onSuccess reaches the caller rather than
        // onError.
        onSuccess(text);
    }
}
