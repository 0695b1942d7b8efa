// Stand-in for Tortetro's outside hosts: the update server http://update.vendor.example and the
// error-report server http://reports.example/bugreport.php5. It listens on 127.0.0.1 and is
// reached as the HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the program's URLs stay.
//   GET  http://<any host>/<path>  answers the file <folder>/<path> (404 when there is none);
//   POST (form fields REPORT and ID) stores REPORT as <folder>/reports/<ID>.txt.
// Start: mono install/stubs/update_server.exe <folder> [port, default 8080]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class UpdateServer
{
    public static void Main(string[] args)
    {
        TcpListener listener = Start(args[0], args.Length > 1 ? int.Parse(args[1]) : 8080);
        Console.WriteLine("http_proxy=http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Serves the folder on 127.0.0.1 (port 0: any free one) until the listener is stopped.</summary>
    public static TcpListener Start(string folder, int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Answer(client, folder)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { } // stopped
        }) { IsBackground = true }.Start();
        return listener;
    }

    static void Answer(TcpClient client, string folder)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            string[] request = ReadLine(stream).Split(' '); // e.g. GET http://update.vendor.example/daten/version.xml HTTP/1.1
            int length = 0;
            // Only Content-Length gives the body size. A chunked body, which an HTTP/1.1 server
            // must accept, is not decoded here. So a POST without Content-Length reads no body and
            // stores an empty report as reports/.txt.
            for (string line = ReadLine(stream); line != ""; line = ReadLine(stream))
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(line.Substring(15).Trim());
                if (line.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase))
                    stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
            }
            string path = Uri.UnescapeDataString(new Uri(new Uri("http://localhost"), request[1]).AbsolutePath).TrimStart('/');
            Console.WriteLine(request[0] + " " + request[1]);
            if (request[0] == "POST")
            {
                byte[] body = new byte[length];
                for (int read = 0; read < length; )
                    read += stream.Read(body, read, length - read);
                string id = "", report = "";
                foreach (string field in Encoding.ASCII.GetString(body).Split('&'))
                {
                    string[] pair = field.Split(new char[] { '=' }, 2);
                    if (pair[0] == "ID") id = WebUtility.UrlDecode(pair[1]);
                    if (pair[0] == "REPORT") report = WebUtility.UrlDecode(pair[1]);
                }
                Directory.CreateDirectory(Path.Combine(folder, "reports"));
                File.WriteAllText(Path.Combine(folder, "reports", id + ".txt"), report);
                Write(stream, "HTTP/1.1 200 OK", Encoding.ASCII.GetBytes("OK"));
            }
            else if (File.Exists(Path.Combine(folder, path)))
                Write(stream, "HTTP/1.1 200 OK", File.ReadAllBytes(Path.Combine(folder, path)));
            else
                Write(stream, "HTTP/1.1 404 Not Found", new byte[0]);
        }
    }

    static void Write(NetworkStream stream, string status, byte[] content)
    {
        byte[] head = Encoding.ASCII.GetBytes(status + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
        stream.Write(head, 0, head.Length);
        stream.Write(content, 0, content.Length);
    }

    static string ReadLine(NetworkStream stream)
    {
        StringBuilder line = new StringBuilder();
        for (int b = stream.ReadByte(); b != -1 && b != '\n'; b = stream.ReadByte())
            if (b != '\r') line.Append((char)b);
        return line.ToString();
    }
}
