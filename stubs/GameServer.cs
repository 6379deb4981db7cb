// Stand-in for the game server behind Achievement.BaseIp: keeps the minted character numbers in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

public class GameServer
{
    private readonly HttpListener listener = new HttpListener();
    private readonly HashSet<int> minted = new HashSet<int>();
    private readonly string secretKey;

    public GameServer(string url, string secretKey)
    {
        this.secretKey = secretKey;
        listener.Prefixes.Add(url + "/");
        listener.Start();
        Task.Run(Serve);
    }

    private async Task Serve()
    {
        while (true)
        {
            HttpListenerContext context = await listener.GetContextAsync();
            context.Response.Close(Encoding.UTF8.GetBytes(Answer(context.Request).ToString()), false);
        }
    }

    private JObject Answer(HttpListenerRequest request)
    {
        string path = request.Url.AbsolutePath;
        if (path.StartsWith("/alreadyminted/"))
        {
            return new JObject { ["alreadyMinted"] = minted.Contains(int.Parse(path.Substring(15))) };
        }

        JObject body = JObject.Parse(new StreamReader(request.InputStream).ReadToEnd());
        if ((string)body["secret_key"] != secretKey)
        {
            return new JObject { ["error"] = "wrong secret key" };
        }

        if (!minted.Add((int)body["number"]))
        {
            return new JObject { ["error"] = "already minted" };
        }

        byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes((string)body["tx"]));
        return new JObject { ["txHash"] = "0x" + Convert.ToHexString(hash).ToLowerInvariant() };
    }
}
