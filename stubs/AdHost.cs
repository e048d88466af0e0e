// Stand-in for the ad host the advertise script fetches from: a small HTTP server on 127.0.0.1
// that answers GET requests for any host, proxy-style ones included, with the files of the folder
// adhost/ beside this library (QCFX/Advertise.png, QCFX/url.txt, QCFX/version.txt), 404 otherwise.
// Point HttpClient at it as a proxy (http_proxy=http://127.0.0.1:PORT).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class AdHost
{
    readonly TcpListener listener;
    readonly string folder = Path.Combine(AppContext.BaseDirectory, "adhost");

    public AdHost(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
    }

    public int port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    /// <summary>Answers requests until the process ends.</summary>
    public void Serve()
    {
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Task.Run(() => Answer(client));
        }
    }

    public void Stop() { listener.Stop(); }

    void Answer(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
            string path = request.Length > 1 ? request[1] : "/";
            if (path.StartsWith("http://")) path = path.Substring(path.IndexOf('/', 7) < 0 ? path.Length : path.IndexOf('/', 7));
            string file = Path.GetFullPath(Path.Combine(folder, path.TrimStart('/')));
            bool found = request[0] == "GET" && file.StartsWith(folder) && File.Exists(file);
            byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("not found");
            string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            stream.Write(Encoding.ASCII.GetBytes(head));
            stream.Write(body);
        }
    }
}
