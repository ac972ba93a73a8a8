// Stand-in for the feedback form's mail server: a small SMTP server on loopback that takes a message
// for real, with STARTTLS (the game's client sets EnableSsl) and AUTH. Its certificate is made when it
// starts and trusted only by the process that started it. Each connection is served on its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

/// <summary>
/// Serves one SMTP session per connection and keeps each message in received, relaying nothing
/// onward; EHLO offers only STARTTLS until TLS is up and only AUTH after it, and MAIL is refused
/// with 530 before TLS.
/// </summary>
public sealed class MailServer : IDisposable
{
	public sealed class Message
	{
		public string from, user;
		public List<string> to = new List<string>();
		public string data;
		public string Header(string name)
		{
			foreach (var line in data.Split("\r\n"))
			{
				if (line.Length == 0) break;
				if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase)) return line.Substring(name.Length + 1).Trim();
			}
			return null;
		}
		public string Body => data.Substring(data.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4).TrimEnd('\r', '\n');
	}

	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	readonly X509Certificate2 certificate;
	readonly Thread thread;
	public readonly List<Message> received = new List<Message>();
	readonly List<TcpClient> clients = new List<TcpClient>();
	public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

	public MailServer()
	{
		using var key = RSA.Create(2048);
		var req = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		using var cert = req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
		certificate = X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
		string thumb = certificate.Thumbprint;
#pragma warning disable SYSLIB0014
		ServicePointManager.ServerCertificateValidationCallback = (s, c, chain, errors) =>
			errors == SslPolicyErrors.None || (c != null && new X509Certificate2(c).Thumbprint == thumb);
#pragma warning restore SYSLIB0014
		listener.Start();
		thread = new Thread(Serve) { IsBackground = true };
		thread.Start();
	}

	void Serve()
	{
		while (true)
		{
			TcpClient client;
			try { client = listener.AcceptTcpClient(); }
			catch (SocketException) { return; }
			catch (ObjectDisposedException) { return; }
			catch (InvalidOperationException) { return; }
			lock (clients) clients.Add(client);
			new Thread(() =>
			{
				using (client)
				{
					try { Session(client.GetStream()); }
					catch (IOException) { }
					catch (ObjectDisposedException) { }
				}
			}) { IsBackground = true }.Start();
		}
	}

	void Session(Stream stream)
	{
		var r = new StreamReader(stream, Encoding.ASCII);
		var w = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
		bool tls = false;
		Message m = null;
		string user = null;
		w.WriteLine("220 localhost ESMTP");
		string line;
		while ((line = r.ReadLine()) != null)
		{
			string cmd = line.Split(' ')[0].ToUpperInvariant();
			switch (cmd)
			{
				case "EHLO":
					w.WriteLine("250-localhost");
					w.WriteLine(tls ? "250 AUTH LOGIN PLAIN" : "250 STARTTLS");
					break;
				case "HELO": w.WriteLine("250 localhost"); break;
				case "STARTTLS":
					w.WriteLine("220 ready");
					var ssl = new SslStream(stream);
					ssl.AuthenticateAsServer(certificate);
					stream = ssl;
					r = new StreamReader(ssl, Encoding.ASCII);
					w = new StreamWriter(ssl, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
					tls = true;
					break;
				case "AUTH":
					if (!tls) { w.WriteLine("530 STARTTLS first"); break; }
					string[] p = line.Split(' ');
					if (p[1].ToUpperInvariant() == "PLAIN")
					{
						string b = p.Length > 2 ? p[2] : Ask(r, w, "334 ");
						user = Encoding.UTF8.GetString(Convert.FromBase64String(b)).Split('\0')[1];
					}
					else
					{
						string u = p.Length > 2 ? p[2] : Ask(r, w, "334 VXNlcm5hbWU6");
						user = Encoding.UTF8.GetString(Convert.FromBase64String(u));
						// The password reply is read and dropped, so every login gets 235, where a
						// real SMTP server checks it and refuses a wrong one with 535.
						Ask(r, w, "334 UGFzc3dvcmQ6");
					}
					w.WriteLine("235 accepted");
					break;
				case "MAIL":
					if (!tls) { w.WriteLine("530 STARTTLS first"); break; }
					m = new Message { from = Address(line), user = user };
					w.WriteLine("250 OK");
					break;
				case "RCPT": m.to.Add(Address(line)); w.WriteLine("250 OK"); break;
				case "DATA":
					w.WriteLine("354 end with <CRLF>.<CRLF>");
					var sb = new StringBuilder();
					while ((line = r.ReadLine()) != null && line != ".")
						sb.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
					m.data = sb.ToString();
					lock (received) received.Add(m);
					w.WriteLine("250 queued");
					break;
				case "RSET": m = null; w.WriteLine("250 OK"); break;
				case "NOOP": w.WriteLine("250 OK"); break;
				case "QUIT": w.WriteLine("221 bye"); return;
				default: w.WriteLine("502 not implemented"); break;
			}
		}
	}

	static string Ask(StreamReader r, StreamWriter w, string prompt) { w.WriteLine(prompt); return r.ReadLine(); }

	static string Address(string line)
	{
		int a = line.IndexOf('<'), b = line.IndexOf('>');
		return a >= 0 && b > a ? line.Substring(a + 1, b - a - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
	}

	public void Dispose()
	{
		listener.Stop();
		thread.Join(2000);
		lock (clients) foreach (var c in clients) c.Close();
		certificate.Dispose();
	}
}
