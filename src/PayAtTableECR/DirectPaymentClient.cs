/*
 * Sends one request to a payment terminal over TCP and passes its reply to the application's log.
 * DoMessageTransaction awaits SendReceiveMessage, which runs on a pool thread. That method
 * connects to remoteIpAddress at Listener.portNumber, writes the request with SendRequest and
 * reads the answer with ReceiveResponse. Both directions use the same framing: a 4-byte big-endian
 * length followed by that many UTF-8 bytes. Failures are written to the console and end as a null
 * response, which DoMessageTransaction logs as no response from the terminal. remoteIpAddress must
 * be set before a transaction starts.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace PayAtTableECR
{
    public class DirectPaymentClient
    {
        public IPAddress remoteIpAddress { get; set; }

        /// <summary>
        /// Holds the reference number taken from the last non-empty response; it keeps its previous
        /// value when a transaction gets no response.
        /// </summary>
        public string referenceNumber = null;

        #region Public methods

        /// <summary>
        /// Being async void, callers cannot await it or observe its exceptions; results reach the
        /// rest of the program only through referenceNumber and the log calls below.
        /// </summary>
        public async void DoMessageTransaction(string request)
        {
            string response = await SendReceiveMessage(request);

            // A null or empty response stands for connect, send, timeout and framing failures
            // alike, since SendReceiveMessage catches them all.
            if (!string.IsNullOrEmpty(response))
            {
                referenceNumber = ECR.GetReferenceNumber(response);
                String formattedXml = ECR.FormatXml(response);
                ECR.inst.LogLastDirectPaymentMessage(formattedXml);
            }
            else
            {
                ECR.inst.LogLastDirectPaymentMessage("No response from the terminal at " + remoteIpAddress);
            }
        }

        #endregion

        #region Private methods

        private async Task<string> SendReceiveMessage(string request)
        {
            string response = null;
            // The blocking connect, send and poll calls run on a thread-pool thread so the
            // awaiting caller is not held for up to the 240-second receive timeout.
            await Task.Run(() => {
                // Connect and make request
                try
                {
                    // Connect to device using IP and Port
                    var ipEndPoint = new IPEndPoint(remoteIpAddress, Listener.portNumber);
                    // Created before the inner try so the finally below can close it whether
                    // connecting, sending or receiving throws.
                    Socket socket = new Socket(remoteIpAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                    try
                    {
                        // Connect to EFT Client
                        socket.Connect(ipEndPoint);
                        Console.WriteLine("Socket connected to {0}", socket.RemoteEndPoint.ToString());
                        Console.WriteLine(" ");  // block spacing
                        Console.WriteLine("--- Request:");
                        Console.WriteLine(request); // write request to console

                        if (SendRequest(socket, request))
                        {
                            // Get response
                            response = ReceiveResponse(socket);

                            Console.WriteLine(" ");  // block spacing
                            Console.WriteLine("--- Response:");
                            Console.WriteLine(response);
                        }
                        else
                        {
                            Console.WriteLine("Failed to send request!");
                        }
                    }
                    catch (ArgumentNullException ae)
                    {
                        Console.WriteLine("ArgumentNullException : {0}", ae.ToString());
                    }
                    catch (SocketException se)
                    {
                        Console.WriteLine("SocketException : {0}", se.ToString());
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Unexpected exception : " + e.Message);
                    }
                    finally
                    {
                        socket?.Close();
                    }
                }
                catch (Exception e)
                {
                    // This outer catch handles failures before the socket exists, such as a null
                    // remoteIpAddress rejected by the IPEndPoint constructor.
                    Console.WriteLine(e.ToString());
                }
            });
            // Null unless the request was fully sent and a complete framed response was read.
            return response;
        }

        // Encode and send a request to the provider
        private Boolean SendRequest(Socket socket, string request)
        {
            Boolean returnValue = false;

            byte[] requestByteBuff = Encoding.UTF8.GetBytes(request);
            // The header is the body's UTF-8 byte count, most significant byte first: a 300-byte
            // body gives 0x0000012C, sent as 00 00 01 2C. Counting bytes rather than characters
            // matters because non-ASCII characters take more than one byte.
            byte[] reqHeader = new byte[4]
            {
                (byte)((requestByteBuff.Length & 0xff000000) >> 24),
                (byte)((requestByteBuff.Length & 0x00ff0000) >> 16),
                (byte)((requestByteBuff.Length & 0x0000ff00) >> 8),
                (byte)(requestByteBuff.Length & 0x000000ff)
            };

            // Success needs both Send calls to report their full lengths; a short header send
            // skips the body entirely.
            if (socket.Send(reqHeader) == reqHeader.Length)
            {
                if (socket.Send(requestByteBuff) == requestByteBuff.Length)
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        // Read number of bytes from the specified socket
        private byte[] ReadSocket(Socket socket, Int32 rxTimeout, Int32 bytesToRead)
        {
            // Poll takes microseconds, so rxTimeout is in seconds: 240 becomes 240,000,000. The
            // wait applies only before the first data; after that the loop uses blocking Receive
            // calls and this method sets no further timeout.
            byte[] returnValue = null;

            // Check if incoming data is available; otherwise close socket and go back to listening
            if (socket?.Poll(rxTimeout * 1000000, SelectMode.SelectRead) != true)
            {
                // On timeout the socket is closed here and null returned, so the caller sees the
                // same result as a disconnect.
                socket?.Close();
                returnValue = null;
            }
            else
            {
                // Create and initialize byte array
                returnValue = new byte[bytesToRead];
                // Offset where the next Receive writes; asking for 300 bytes that arrive as 200
                // then 100 fills offsets 0 to 199, then 200 to 299.
                var bytesReceived = 0;

                // Loop until all requested bytes has been read
                while (bytesToRead > 0)
                {
                    try
                    {
                        // Use blocking receive
                        var rxCnt = socket?.Receive(returnValue, bytesReceived, bytesToRead, SocketFlags.None) ?? 0;

                        // Accumulate number of bytes received and decrement bytesToRead
                        if (rxCnt > 0)
                        {
                            bytesToRead -= rxCnt;
                            bytesReceived += rxCnt;
                        }
                        else
                        {
                            // Close socket as error or disconnect
                            if (socket?.Connected == true)
                            {
                                socket?.Shutdown(SocketShutdown.Both);
                                socket?.Close();
                            }
                            // A partial read is discarded: the caller gets null, never a short
                            // buffer.
                            returnValue = null;
                            break;
                        }
                    }
                    catch
                    {
                        // Close socket as error or disconnect
                        if (socket?.Connected == true)
                        {
                            socket?.Shutdown(SocketShutdown.Both);
                            socket?.Close();
                        }
                        // Any exception during receive also yields null; it is not rethrown.
                        returnValue = null;
                        break;
                    }
                }
            }
            return returnValue;
        }

        // Receive formatted response from the EFT Client
        private string ReceiveResponse(Socket socket)
        {
            // Upper bound on an accepted body length, so a corrupt header cannot make ReadSocket
            // allocate an arbitrarily large buffer.
            Int32 RxDataMaxLen = 500000;
            Int32 RxTimeout = 240; // 240 second timeout

            string returnValue = null;

            try
            {
                if (socket != null)
                {
                    // Read packet/response header first (byte0..3 represents length)
                    byte[] rxHdrBuff = ReadSocket(socket, RxTimeout, 4);

                    if (rxHdrBuff != null && rxHdrBuff.Length == 4)
                    {
                        // Determine number of bytes in message body
                        int responseLen = rxHdrBuff[3] + rxHdrBuff[2] * 0x100 + rxHdrBuff[1] * 0x10000 + rxHdrBuff[0] * 0x1000000;

                        // The header is decoded big-endian to match SendRequest: bytes 00 00 01 2C
                        // give 0x2C + 0x01 * 0x100 = 300. Zero and lengths above RxDataMaxLen are
                        // rejected without reading a body, and a first byte of 0x80 or more
                        // overflows to a negative length, which is rejected too.
                        if (responseLen > 0 && responseLen <= RxDataMaxLen)
                        {
                            // Read response body
                            byte[] rxDataBuff = ReadSocket(socket, RxTimeout, responseLen);
                            // ReadSocket returns either null or exactly responseLen bytes, so this
                            // check restates that rule.
                            if (rxDataBuff != null && rxDataBuff.Length == responseLen)
                            {
                                // Convert from UTF-8 to a string equivalent
                                returnValue = Encoding.UTF8.GetString(rxDataBuff, 0, rxDataBuff.Length);
                            }
                        }
                    }

                    // Close socket as error or disconnect
                    if (socket?.Connected == true)
                    {
                        // The connection is shut down after every response, successful or not, so
                        // each connection carries a single request and reply.
                        socket?.Shutdown(SocketShutdown.Both);
                        socket?.Close();
                    }
                }

                if (returnValue == null)
                {
                    Console.WriteLine("No response message received!");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in client ReceiveResponse: " + ex.Message);
                socket?.Close();
                returnValue = null;
            }

            return returnValue;
        }

        #endregion
    }
}
