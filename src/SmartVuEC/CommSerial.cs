using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace SmartVuEC
{
    class CommSerial
    {
        private SerialPort _serialPort;
        /// <summary>
        /// Collects every byte taken by ReceiveChar and the DataReceived handler. Nothing in this
        /// class clears it.
        /// </summary>
        public List<short> LastReceive;

        /// <summary>
        /// Simple initialize
        /// </summary>
        /// <param name="ComPort">String name of the comport eg "COM1"</param>
        public CommSerial(string ComPort)
        {
            initPort(ComPort, 19200, Parity.None, 8, StopBits.One);
        }

        /// <summary>
        /// Custom initialization
        /// </summary>
        /// <param name="ComPort">String of comport "COMx"</param>
        /// <param name="BoudRate">int boud rate 9600..57600</param>
        /// <param name="parity">Parity.none </param>
        /// <param name="bits">8 bits is standard</param>
        /// <param name="Stopbits">StopBits.One</param>
        public CommSerial(string ComPort, int BoudRate, Parity parity, int bits, StopBits Stopbits)
        {
            initPort(ComPort, BoudRate, parity, bits, Stopbits);
        }

        /// <summary>
        /// Custom initialization
        /// </summary>
        /// <param name="CommPort">COM port number</param>
        /// <param name="CommSetup">parameters in a string eg 19200,N,8,1 where 
        /// 19200 is the baud rate
        /// N  is parity
        /// 8 number of bits
        /// 1 number of stop bits
        /// </param>
        public CommSerial(short CommPort, string CommSetup)
        {
            // For example, CommPort 3 gives "COM3".
            string port = "COM" + (CommPort).ToString();
            // Needs four comma-separated fields. Fewer than four throws IndexOutOfRangeException,
            // and a non-numeric baud, bits or stop field throws FormatException.
            string[] settings = CommSetup.Split(new char[] { ',' });
            int baud = Convert.ToInt32(settings[0]);
            Parity parity = Parity.None;
            switch (settings[1])
            {
                case "N":
                    parity = Parity.None;
                    break;
                case "E":
                    parity = Parity.Even;
                    break;
                case "O":
                    parity = Parity.Odd;
                    break;
                default:
                    // Any other letter, lowercase included, selects odd parity.
                    parity = Parity.Odd;
                    break;
            }
            int bits = Convert.ToInt32(settings[2]);
            // The number maps straight onto the StopBits enum: 1 is One, 2 is Two, 3 is
            // OnePointFive.
            StopBits stopBits = (StopBits)Convert.ToInt32(settings[3]);

            initPort(port, baud, parity, bits, stopBits);
        }

        /// <summary>
        /// Initilizes the serial port 
        /// Uses non-Async Serial Communication 
        /// Uses Read/Write Timeouts
        /// Sets handshake to None
        /// Sets inital read/write timeouts
        /// </summary>
        /// <param name="ComPort">String name of the comport eg "COM1"</param>
        /// <param name="BoudRate">int boud rate 9600..57600</param>
        /// <param name="parity">Parity.none </param>
        /// <param name="bits">8 bits is standard</param>
        /// <param name="Stopbits">StopBits.One</param>
        private void initPort(string ComPort, int BoudRate, Parity parity, int bits, StopBits Stopbits)
        {

            _serialPort = new SerialPort(ComPort,
                                                        BoudRate,
                                                        parity,
                                                        bits,
                                                        Stopbits);

            _serialPort.Handshake = Handshake.None;
            // With a zero timeout, a read with no byte already buffered times out at once;
            // MakeItAsync, MakeItSync and WaitforChar later set other values.
            _serialPort.ReadTimeout = 0;
            _serialPort.WriteTimeout = 200;
            LastReceive = new List<short>();
        }

        ~CommSerial()
        {
            if (_serialPort != null && _serialPort.IsOpen)
            {
                _serialPort.Close();
            }
        }

        /// <summary>
        /// Call Subrouting when a character is recieved
        /// </summary>
        public void MakeItAsync()
        {
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            _serialPort.ReadTimeout = 200;
        }

        public void MakeItSync()
        {
            int i = 0;
            // Waits up to 200 passes of 10 ms, about 2 seconds, for the handler to drain pending
            // input before it is detached.
            while (_serialPort.BytesToRead > 0 && i < 200)
            {
                Thread.Sleep(10);
                i++;
            }
            // A fresh delegate still removes the one added in MakeItAsync, because delegates are
            // equal when target and method match.
            _serialPort.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            _serialPort.ReadTimeout = 200;
        }

        /// <summary>
        /// Open Com port
        /// </summary>

        public void OpenPort()
        {
            if (!(_serialPort.IsOpen))
                _serialPort.Open();
        }

        public bool isOpen
        {
            get
            {
                return (_serialPort.IsOpen);
            }
        }
        /// <summary>
        /// Close Com port
        /// </summary>

        public void ClosePort()
        {
            if (_serialPort.IsOpen)
            {
                _serialPort.Close();
            }
        }

        /// <summary>
        /// Send a list buffer of characters
        /// opens port if not already open
        /// </summary>
        /// <param name="data">list of integer data to transfer</param>
        public void SendList(List<short> data)
        {
            short[] sbuffer = data.ToArray();
            // The cast keeps only the low 8 bits, so 300 is sent as 44 and -1 as 255.
            byte[] btxBuffer = Array.ConvertAll(sbuffer, b => (byte)b);

            if (!_serialPort.IsOpen)
            {
                _serialPort.Open();
            }
            _serialPort.Write(btxBuffer, 0, data.Count);
            // Drops whatever input is already buffered, so a later read sees only bytes that
            // arrive after this write.
            _serialPort.ReadExisting();
        }

        /// <summary>
        /// Sends a single byte, 
        /// opens port if not already open
        /// </summary>
        /// <param name="data">character/nunber to send</param>

        public void Send(short data)//Sends a byte
        {
            byte[] lbuffer = new byte[1];
            lbuffer[0] = (byte)data;
            if (!_serialPort.IsOpen)
            {
                _serialPort.Open();
            }
            _serialPort.Write(lbuffer, 0, 1);
        }

        public short ReceiveChar()
        {
            // ReadByte gives 0 to 255, so the short holds the byte value unchanged.
            short Character = (short)_serialPort.ReadByte();
            LastReceive.Add(Character);
            return Character;
        }

        /// <summary>
        /// Send a list of values as bytes
        /// </summary>
        /// <param name="Values">List of values to send </param>
        public void SendBuffer(List<short> Values)
        {
            List<byte> myData = new List<byte>();
            foreach (short Value in Values)
            {
                myData.Add((byte)Value);
            }
            // Unlike the Send methods, this doesn't open the port, so the caller must open it
            // first.
            _serialPort.Write(myData.ToArray(), 0, myData.Count);
        }


        public List<short> ReadBuffer()
        {
            List<short> buffer = new List<short>();
            _serialPort.ReadExisting();
            return buffer;
        }

        /// <returns>true if character is recieved</returns>
        public bool WaitforChar(ref short character, int delay)
        {
            bool bresult = true;

            _serialPort.ReadTimeout = delay;
            try
            {
                character = ReceiveChar();
            }
            catch
            {
                bresult = false;
            }
            return bresult;
        }

        /// <returns>true if character is recieved</returns>
        public bool WaitforChar(short character, int delay)
        {
            bool bresult = true;
            short icharacter = 0;
            _serialPort.ReadTimeout = delay;
            try
            {
                icharacter = ReceiveChar();
                // A byte that doesn't match is still consumed and recorded in LastReceive.
                bresult = (icharacter == character);

            }
            catch
            {
                bresult = false;
            }
            return bresult;
        }

        /// <summary>
        /// Send a string value
        /// </summary>
        /// <param name="data"></param>
        public void Send(string data)
        {
            if (!_serialPort.IsOpen)
            {
                _serialPort.Open();
            }
            _serialPort.Write(data);
        }

        /// <summary>
        /// Send a short then wait for the same to be sent back
        /// </summary>
        /// <param name="Data">Short value to send</param>
        /// <param name="timeout">How long to wait in ms</param>
        /// <returns></returns>
        public bool SendAndVerify(short Data, int timeout)
        {
            // Clearing the input first means a stale byte can't be taken as the echo of the byte
            // sent next.
            _serialPort.DiscardInBuffer(); // Mono's ReadExisting throws TimeoutException when nothing is waiting
            Send(Data);
            return WaitforChar(Data, timeout);
        }

        /// <summary>
        /// Read a byte from the serial port
        /// </summary>
        /// <returns></returns>
        public UInt16 CommReadByte()
        {
            // This read is not added to LastReceive.
            return (UInt16)_serialPort.ReadByte();
        }

        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            while (_serialPort.BytesToRead > 0)
            {
                int iChar = _serialPort.ReadByte();
                LastReceive.Add((short)iChar);
            }
        }
    }
}
