// Stand-in for the game's server: licence calls are always refused, audio packs are served from a folder.
using System.Net;
using System.Text;

if (args.Length < 2 || !int.TryParse(args[0], out int port))
{
    Console.Error.WriteLine("usage: Server <port> <audio-pack-folder>");
    return 2;
}
string folder = Path.GetFullPath(args[1]);

// The replies the scripts split on ':' ',' '{' '}' and compare with the quoted message.
// testhttp.QuistPost: "验证码无效" -> AllCode.isDataNull; CodeTestHttp: no success branch taken.
const string InvalidCode = "{\"message\":\"验证码无效\"}";
// Testhttp1.QuistCheck: "设备没有激活" -> isvalid = 2.
const string NotActivated = "{\"message\":\"设备没有激活\"}";

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"server stand-in listening on http://127.0.0.1:{port}/ (audio packs from {folder})");

while (true)
{
    HttpListenerContext ctx = await listener.GetContextAsync();
    try { Handle(ctx); }
    catch (Exception e) { Console.Error.WriteLine(e.Message); }
    finally { ctx.Response.Close(); }
}

void Handle(HttpListenerContext ctx)
{
    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
    string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
    // One line for each request, the form decoded: what the game sent.
    Console.WriteLine($"{ctx.Request.HttpMethod} {path} {WebUtility.UrlDecode(body)}");
    switch (path)
    {
        case "/wai/identity":
        case "/wai/check":
            Reply(ctx, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(InvalidCode));
            return;
        case "/wai/checkByProduct":
            Reply(ctx, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(NotActivated));
            return;
    }
    string[] parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
    if (parts.Length == 2 && (parts[0] == "Android" || parts[0] == "Apple"))
    {
        string name = Uri.UnescapeDataString(parts[1]);
        string file = Path.Combine(folder, name);
        if (name != "." && name != ".." && Path.GetFileName(name) == name && File.Exists(file))
        {
            Reply(ctx, 200, "application/octet-stream", File.ReadAllBytes(file));
            return;
        }
    }
    Reply(ctx, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("not found"));
}

static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
{
    ctx.Response.StatusCode = status;
    ctx.Response.ContentType = type;
    ctx.Response.ContentLength64 = body.Length;
    ctx.Response.OutputStream.Write(body, 0, body.Length);
}
