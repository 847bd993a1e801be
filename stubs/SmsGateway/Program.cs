// Stand-in for the three SMS gateways that SMSGonder posts to (Vatan SMS, İLK SMS, Toplu SMS).
// Usage: mono SmsGateway.exe <port> <user> <password> <outbox file>
// Listens on 127.0.0.1:<port>. Each POST carries one of the three XML formats in the form field
// "data"; an accepted message is appended to the outbox as "format<TAB>sender<TAB>number<TAB>text"
// and answered "OK <id>", anything else "HATA <reason>".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SmsGateway
{
    internal static class Program
    {
        private static int sonId;

        private static void Main(string[] args)
        {
            string kullanici = args[1], sifre = args[2], outbox = args[3];
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"SMS gateway on 127.0.0.1:{args[0]}");
            while (true)
            {
                var context = listener.GetContext();
                string cevap;
                try
                {
                    string govde;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        govde = reader.ReadToEnd();
                    cevap = Isle(govde, kullanici, sifre, outbox);
                }
                catch (Exception ex)
                {
                    cevap = "HATA " + ex.Message;
                }
                var bytes = Encoding.UTF8.GetBytes(cevap);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Isle(string govde, string kullanici, string sifre, string outbox)
        {
            // The XML is the whole value of the one form field "data".
            if (!govde.StartsWith("data="))
                return "HATA data alani yok";
            var kok = XDocument.Parse(WebUtility.UrlDecode(govde.Substring(5))).Root;
            string Oku(string ad) => kok.Descendants(ad).FirstOrDefault()?.Value ?? "";

            string format, user, pass, gonderen, numara, metin;
            if (kok.Name == "MultiTextSMS")
                (format, user, pass, gonderen, numara, metin) = ("TopluSMS", Oku("UserName"), Oku("PassWord"), Oku("Originator"), Oku("Numbers"), Oku("Mesgbody"));
            else if (kok.Name == "sms" && kok.Element("kulad") != null)
                (format, user, pass, gonderen, numara, metin) = ("VatanSMS", Oku("kulad"), Oku("sifre"), Oku("gonderen"), Oku("tel"), Oku("mesaj"));
            else if (kok.Name == "sms" && kok.Element("username") != null)
                (format, user, pass, gonderen, numara, metin) = ("IlkSMS", Oku("username"), Oku("password"), Oku("header"), Oku("gsm"), Oku("text"));
            else
                return "HATA bilinmeyen format " + kok.Name;

            if (user != kullanici || pass != sifre)
                return "HATA kullanici adi veya sifre yanlis: " + user;
            if (!Regex.IsMatch(numara, "^5[0-9]{9}$"))
                return "HATA gecersiz numara: " + numara;

            File.AppendAllText(outbox, $"{format}\t{gonderen}\t{numara}\t{metin}\n", new UTF8Encoding(false));
            return "OK " + ++sonId;
        }
    }
}
