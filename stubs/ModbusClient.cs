// Stand-in for EasyModbus' ModbusClient (EasyModbusTCP), which no package registry serves: a small
// but real Modbus TCP client with only the members the program calls, written from those callers.
using System;
using System.IO;
using System.Net.Sockets;

namespace EasyModbus
{
    public class ModbusClient
    {
        private const int Timeout = 1000;
        private TcpClient tcpClient;
        private NetworkStream stream;
        private ushort transactionIdentifier;

        public string IPAddress { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 502;
        public byte UnitIdentifier { get; set; } = 1;

        public bool Connected => tcpClient != null && tcpClient.Connected;

        /// <summary>Opens the connection; throws when the device does not answer within a second.</summary>
        public void Connect()
        {
            Disconnect();
            var client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(IPAddress, Port).Wait(Timeout))
                    throw new TimeoutException("No answer from " + IPAddress + ":" + Port);
            }
            catch
            {
                client.Close();
                throw;
            }
            tcpClient = client;
            stream = client.GetStream();
            stream.ReadTimeout = Timeout;
            stream.WriteTimeout = Timeout;
        }

        public void Disconnect()
        {
            stream?.Close();
            tcpClient?.Close();
            stream = null;
            tcpClient = null;
        }

        /// <summary>Function 3; each register comes back as a signed 16-bit value.</summary>
        public int[] ReadHoldingRegisters(int startingAddress, int quantity)
        {
            if (!Connected)
                throw new InvalidOperationException("Not connected");
            transactionIdentifier++;
            byte[] request =
            {
                (byte)(transactionIdentifier >> 8), (byte)transactionIdentifier, 0, 0, 0, 6, UnitIdentifier,
                3, (byte)(startingAddress >> 8), (byte)startingAddress, (byte)(quantity >> 8), (byte)quantity
            };
            stream.Write(request, 0, request.Length);

            byte[] header = ReadExactly(8);
            // A Modbus exception reply ends with one exception-code byte, and this stub throws it
            // as a plain IOException carrying that code. EasyModbus instead throws its own
            // exception types from EasyModbus.Exceptions, such as StartingAddressInvalidException
            // or QuantityInvalidException, so code that catches those types never sees this stub's
            // error.
            if (header[7] != 3)
                throw new IOException("Modbus exception code " + ReadExactly(1)[0]);
            int byteCount = ReadExactly(1)[0];
            byte[] data = ReadExactly(byteCount);
            int[] registers = new int[byteCount / 2];
            for (int i = 0; i < registers.Length; i++)
                registers[i] = (short)((data[2 * i] << 8) | data[2 * i + 1]);
            return registers;
        }

        /// <summary>registers[0] is the low word and registers[1] the high word.</summary>
        public static float ConvertRegistersToFloat(int[] registers)
        {
            int bits = ((registers[1] & 0xFFFF) << 16) | (registers[0] & 0xFFFF);
            return BitConverter.ToSingle(BitConverter.GetBytes(bits), 0);
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("Connection closed by the device");
                read += n;
            }
            return buffer;
        }
    }
}
