using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin;

public static class StringExtensions
{
    /// <summary>
    /// The first n characters, or the whole string when it is shorter.
    /// </summary>
    public static string Left(this string s, int n) => s.Length <= n ? s : s.Substring(0, n);

    /// <summary>
    /// The last n characters, or the whole string when it is shorter.
    /// </summary>
    public static string Right(this string s, int n) => s.Length <= n ? s : s.Substring(s.Length - n);

    /// <summary>
    /// The text between the first start and the next end after it; "" when either is missing.
    /// </summary>
    public static string GetBetween(this string s, string start, string end)
    {
        int i = s.IndexOf(start, StringComparison.Ordinal);
        if (i < 0) return "";
        i += start.Length;
        int j = s.IndexOf(end, i, StringComparison.Ordinal);
        return j < 0 ? "" : s.Substring(i, j - i);
    }

    // The key pair stays in a named key container of the user, so a password encrypted before a
    // restart decrypts after it.
    static RSACryptoServiceProvider Rsa() =>
        new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin.Leads" });

    public static string EncryptRSA(this string s)
    {
        using (var rsa = Rsa())
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), true));
    }

    public static string DecryptRSA(this string s)
    {
        using (var rsa = Rsa())
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), true));
    }
}
