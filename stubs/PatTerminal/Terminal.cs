// Stand-in for the Pay@Table payment terminal, a device: it plays the terminal's two sides toward the ECR.
// Table requests: each line typed on standard input, e.g. "OpenTable tableId=1 waiterId=7", is sent to the
// ECR's port 45017 as <rtmp><request .../></rtmp> with a 4-byte big-endian length, and the reply is printed.
// Direct payment: it listens on port 45017 at its own address, prints each <patdirect> message it receives
// and answers it the same way with a <patdirect type="response"> built from what it was sent.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace PayAtTableECR
{
    public static class Terminal
    {
        public const int Port = 45017;
        const string SerialNumber = "PATSTUB0001";
        const string TerminalId = "T1";
        static int sequenceNumber = 0;
        static int referenceNumber = 0;
        static string lastReferenceNumber = null;

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: PatTerminal.exe <ECR address> [own address]");
                return;
            }
            IPAddress ecr = IPAddress.Parse(args[0]);
            TcpListener listener = new TcpListener(args.Length > 1 ? IPAddress.Parse(args[1]) : IPAddress.Any, Port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Console.WriteLine("RX " + Serve(listener));
                }
            }).Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                {
                    try
                    {
                        Console.WriteLine(Exchange(ecr, BuildRequest(line)) ?? "No reply");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// "OpenTable tableId=1 waiterId=7" becomes a request of that type with those attributes.
        /// </summary>
        public static string BuildRequest(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            XmlDocument doc = new XmlDocument();
            XmlElement request = doc.CreateElement("request");
            request.SetAttribute("serialNumber", SerialNumber);
            request.SetAttribute("terminalId", TerminalId);
            request.SetAttribute("sequenceNumber", Interlocked.Increment(ref sequenceNumber).ToString());
            request.SetAttribute("type", words[0]);
            for (int i = 1; i < words.Length; i++)
            {
                string[] pair = words[i].Split(new[] { '=' }, 2);
                request.SetAttribute(pair[0], pair.Length > 1 ? pair[1] : string.Empty);
            }
            doc.AppendChild(doc.CreateElement("rtmp")).AppendChild(request);
            return doc.OuterXml;
        }

        /// <summary>
        /// Sends one message and returns the reply, or null when none comes within the timeout.
        /// </summary>
        public static string Exchange(IPAddress address, string message, int timeout = 10000)
        {
            using (TcpClient client = new TcpClient(address.AddressFamily))
            {
                client.Connect(address, Port);
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = timeout;
                Write(stream, message);
                try
                {
                    return Read(stream);
                }
                catch (IOException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Accepts one connection, answers its message and returns that message.
        /// </summary>
        public static string Serve(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                string message = Read(stream);
                if (message != null)
                {
                    Write(stream, Answer(message));
                }
                return message;
            }
        }

        static string Answer(string message)
        {
            XmlDocument received = new XmlDocument();
            received.LoadXml(message);
            XmlElement request = received.DocumentElement;

            XmlDocument doc = new XmlDocument();
            XmlElement response = doc.CreateElement("patdirect");
            response.SetAttribute("protocol", "1.0");
            response.SetAttribute("type", "response");
            response.SetAttribute("id", request.GetAttribute("id"));
            response.SetAttribute("terminalId", request.GetAttribute("terminalId"));
            doc.AppendChild(response);

            if (request.GetAttribute("type") == "abort")
            {
                AddElement(response, "Result", "TransactionCancelled");
            }
            else
            {
                lastReferenceNumber = Interlocked.Increment(ref referenceNumber).ToString("D12");
                AddElement(response, "Result", "Success");
                AddElement(response, "Type", request.SelectSingleNode("TransactionData/Type")?.InnerText);
                AddElement(response, "Amount", request.SelectSingleNode("TransactionData/Amounts/Amount")?.InnerText);
            }
            AddElement(response, "ReferenceNumber", lastReferenceNumber);
            return doc.OuterXml;
        }

        static void AddElement(XmlElement parent, string name, string text)
        {
            if (text != null)
            {
                parent.AppendChild(parent.OwnerDocument.CreateElement(name)).InnerText = text;
            }
        }

        static void Write(Stream stream, string message)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            byte[] length = { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length };
            stream.Write(length, 0, length.Length);
            stream.Write(data, 0, data.Length);
        }

        static string Read(Stream stream)
        {
            byte[] length = ReadBytes(stream, 4);
            if (length == null)
            {
                return null;
            }
            byte[] data = ReadBytes(stream, (length[0] << 24) | (length[1] << 16) | (length[2] << 8) | length[3]);
            return data == null ? null : Encoding.UTF8.GetString(data);
        }

        static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int offset = 0; offset < count; )
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read <= 0)
                {
                    return null;
                }
                offset += read;
            }
            return buffer;
        }
    }
}
