/*
 * Url reads GAME_SERVER again on every access, falls back to the built-in address and drops any
 * trailing slashes.
 */
using System;

/// <summary>
/// 服务器地址：环境变量 GAME_SERVER，没有设置时用原来写在代码里的地址
/// </summary>
public static class ServerAddress
{
    public static string Url { get { return Read(); } }

    static string Read()
    {
        string url = Environment.GetEnvironmentVariable("GAME_SERVER");
        if (string.IsNullOrEmpty(url))
        {
            url = "http://203.0.113.10:8080";
        }
        return url.TrimEnd('/');
    }
}
