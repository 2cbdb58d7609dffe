// Stand-in for the M2Mqtt client library, which no registry serves for net48: a small MQTT 3.1.1
// client with only the members the collector calls, written from those callers. It connects to
// a broker on port 1883, subscribes, and raises MqttMsgPublishReceived once for every message
// received at QoS 0, 1 or 2, on its own receive thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    public class MqttClient
    {
        private const int BrokerPort = 1883;
        private const int KeepAliveSeconds = 60;

        private const byte CONNECT = 0x10, CONNACK = 0x20, PUBLISH = 0x30, PUBACK = 0x40, PUBREC = 0x50,
            PUBREL = 0x60, PUBCOMP = 0x70, SUBSCRIBE = 0x80, PINGREQ = 0xC0, DISCONNECT = 0xE0;

        private readonly string brokerHostName;
        private readonly object writeLock = new object();
        private readonly HashSet<ushort> receivedExactlyOnce = new HashSet<ushort>();
        private TcpClient tcpClient;
        private NetworkStream stream;
        private Timer keepAlive;
        private ushort lastPacketId;
        private volatile bool connected;

        public MqttClient(string brokerHostName)
        {
            this.brokerHostName = brokerHostName;
        }

        public event EventHandler<MqttMsgPublishEventArgs> MqttMsgPublishReceived;

        public bool IsConnected
        {
            get { return connected; }
        }

        /// <summary>
        /// Returns nothing in this stub. M2Mqtt's Connect returns the broker's CONNACK return code,
        /// while a refused connection throws IOException here.
        /// </summary>
        public void Connect(string clientId)
        {
            tcpClient = new TcpClient(brokerHostName, BrokerPort);
            stream = tcpClient.GetStream();

            List<byte> body = new List<byte>();
            AddString(body, "MQTT");
            body.Add(4);    // protocol level 3.1.1
            body.Add(0x02); // clean session
            AddUInt16(body, KeepAliveSeconds);
            AddString(body, clientId);
            Send(CONNECT, body);

            byte header;
            byte[] ack = ReadPacket(out header);
            if ((header & 0xF0) != CONNACK || ack.Length < 2 || ack[1] != 0)
            {
                Close();
                throw new IOException("The MQTT broker refused the connection.");
            }
            connected = true;

            Thread receiver = new Thread(ReceiveLoop);
            receiver.IsBackground = true;
            receiver.Start();
            keepAlive = new Timer(delegate { Send(PINGREQ, new List<byte>()); }, null,
                KeepAliveSeconds * 500, KeepAliveSeconds * 500);
        }

        /// <summary>
        /// Returns nothing in this stub, whereas M2Mqtt's Subscribe returns the message id of the
        /// SUBSCRIBE packet. The broker's SUBACK is neither waited for nor read.
        /// </summary>
        public void Subscribe(string[] topics, byte[] qosLevels)
        {
            List<byte> body = new List<byte>();
            AddUInt16(body, NextPacketId());
            for (int i = 0; i < topics.Length; i++)
            {
                AddString(body, topics[i]);
                body.Add(qosLevels[i]);
            }
            Send(SUBSCRIBE | 0x02, body);
        }

        /// <summary>
        /// Sends DISCONNECT and closes the connection. It may be called from a handler of
        /// MqttMsgPublishReceived: the receive thread then ends on the closed socket.
        /// </summary>
        public void Disconnect()
        {
            Send(DISCONNECT, new List<byte>());
            Close();
        }

        private void ReceiveLoop()
        {
            try
            {
                while (connected)
                {
                    byte header;
                    byte[] packet = ReadPacket(out header);
                    switch (header & 0xF0)
                    {
                        case PUBLISH:
                            ReceivePublish(header, packet);
                            break;
                        case PUBREL:
                            ushort id = ReadUInt16(packet, 0);
                            lock (receivedExactlyOnce)
                            {
                                receivedExactlyOnce.Remove(id);
                            }
                            SendPacketId(PUBCOMP, id);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            Close();
        }

        private void ReceivePublish(byte header, byte[] packet)
        {
            int qos = (header >> 1) & 0x03;
            int topicLength = ReadUInt16(packet, 0);
            int offset = 2 + topicLength;
            ushort id = 0;
            if (qos > 0)
            {
                id = ReadUInt16(packet, offset);
                offset += 2;
            }
            byte[] message = new byte[packet.Length - offset];
            Array.Copy(packet, offset, message, 0, message.Length);

            bool deliver = true;
            if (qos == 1)
            {
                SendPacketId(PUBACK, id);
            }
            else if (qos == 2)
            {
                // A repeated PUBLISH of a message not yet released is not delivered again.
                lock (receivedExactlyOnce)
                {
                    deliver = receivedExactlyOnce.Add(id);
                }
                SendPacketId(PUBREC, id);
            }

            EventHandler<MqttMsgPublishEventArgs> handler = MqttMsgPublishReceived;
            if (deliver && handler != null)
            {
                handler(this, new MqttMsgPublishEventArgs(message));
            }
        }

        private ushort NextPacketId()
        {
            lock (writeLock)
            {
                lastPacketId = (ushort)(lastPacketId == ushort.MaxValue ? 1 : lastPacketId + 1);
                return lastPacketId;
            }
        }

        private void SendPacketId(int header, ushort id)
        {
            List<byte> body = new List<byte>();
            AddUInt16(body, id);
            Send(header, body);
        }

        private void Send(int header, List<byte> body)
        {
            List<byte> packet = new List<byte>();
            packet.Add((byte)header);
            int length = body.Count;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                packet.Add(length > 0 ? (byte)(digit | 0x80) : digit);
            }
            while (length > 0);
            packet.AddRange(body);
            try
            {
                lock (writeLock)
                {
                    stream.Write(packet.ToArray(), 0, packet.Count);
                }
            }
            catch (Exception)
            {
                if (header == CONNECT || header == (SUBSCRIBE | 0x02))
                {
                    throw;
                }
            }
        }

        private byte[] ReadPacket(out byte header)
        {
            header = ReadBytes(1)[0];
            int length = 0;
            int multiplier = 1;
            byte digit;
            do
            {
                digit = ReadBytes(1)[0];
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            }
            while ((digit & 0x80) != 0);
            return ReadBytes(length);
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    throw new IOException("The MQTT broker closed the connection.");
                }
                read += n;
            }
            return buffer;
        }

        private void Close()
        {
            connected = false;
            if (keepAlive != null)
            {
                keepAlive.Dispose();
            }
            if (tcpClient != null)
            {
                tcpClient.Close();
            }
        }

        private static ushort ReadUInt16(byte[] data, int offset)
        {
            return (ushort)((data[offset] << 8) | data[offset + 1]);
        }

        private static void AddUInt16(List<byte> body, int value)
        {
            body.Add((byte)(value >> 8));
            body.Add((byte)(value & 0xFF));
        }

        private static void AddString(List<byte> body, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            AddUInt16(body, bytes.Length);
            body.AddRange(bytes);
        }
    }
}
