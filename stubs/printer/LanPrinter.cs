// This program stands in for the printer. It is not the device: it is a plain LAN printer (model
// SDP) that speaks the protocol as the program's LmpCommand speaks it (see shared/PRINTER.md), so that
// Print and Send have something to talk to here. It checks what it receives (length word, region,
// checksum) and keeps sent files per folder in memory; it prints nothing on paper.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    /// <summary>One job the printer received: a print, or a file sent to its USB memory.</summary>
    public sealed class Job
    {
        /// <summary>True for a print (PRINTSELECT=1), false for a send (PRINTSELECT=0).</summary>
        public bool Print { get; internal set; }

        /// <summary>Folder and file a send names (null for a print).</summary>
        public string Folder { get; internal set; }
        public string File { get; internal set; }

        /// <summary>All data bytes received in the data blocks, reassembled.</summary>
        public int ByteCount { get; internal set; }

        /// <summary>The job's stream: the whole data of a print, the data after folder and file of a send.</summary>
        public byte[] Data { get; internal set; }

        /// <summary>True when the client cancelled it (SET CANCEL=1); nothing was printed or stored.</summary>
        public bool Cancelled { get; internal set; }

        /// <summary>The answer to STATUS=2: 2 done, or the error code (-1 checksum, -2 size, -3 model, -50..-54).</summary>
        public int Result { get; internal set; }

        public override string ToString()
        {
            string what = Print ? "print" : $"send  {Folder}/{File}";
            string result = Cancelled ? "cancelled" : Result == LanPrinter.StatusDone ? "done (2)" : $"error ({Result})";
            return $"{DateTime.Now:HH:mm:ss}  {what}  {ByteCount} bytes  {result}";
        }
    }

    /// <summary>
    /// The printer's LAN side: a listener on 127.0.0.1 that answers each connection on its own thread
    /// and closes its side as soon as the client's stream ends.
    /// </summary>
    public sealed class LanPrinter
    {
        // The protocol's constants, as the program sends and reads them.
        private static readonly byte[] Uel = { 0x1B, 0x25, 0x2D, 0x31, 0x32, 0x33, 0x34, 0x35, 0x58 }; // ESC%-12345X
        private static readonly byte[] EndOfBinary = { 0x1B, 0x25, 0x30, 0x41 };                      // ESC%0A
        private const string Machine = "LM-3000PRO";
        private const string DataTag = "LM-3000PRODATA";
        private const string FolderNameTag = "FOLDERNAME";
        private const int StatusLength = 0x80;
        private const int MoniInfoLength = 0x800;
        private const int BinSize = 260240;
        private const int MaxFiles = 100;
        private const int MaxFolders = 100;

        public const int StatusDone = 2;
        public const int ChecksumError = -1;
        public const int InvalidFileSize = -2;
        public const int InvalidModel = -3;
        public const int NoUsb = -50;
        public const int FileMakeError = -51;
        public const int FileIsOver100 = -52;
        public const int FolderIsOver100 = -53;
        public const int FolderMakeError = -54;

        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        private readonly object _lock = new object();
        private readonly List<Job> _jobs = new List<Job>();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        // Folder -> file -> stream, as stored on the USB memory.
        private readonly SortedDictionary<string, SortedDictionary<string, byte[]>> _memory =
            new SortedDictionary<string, SortedDictionary<string, byte[]>>(StringComparer.Ordinal);
        private TcpListener _listener;
        private Thread _acceptThread;

        /// <summary>Printer name in the status block (at most 16 ASCII bytes).</summary>
        public string Name { get; set; } = "PRINTER-STANDIN";

        /// <summary>Serial number in the status block (9 ASCII bytes).</summary>
        public string SerialNumber { get; set; } = "SI0000001";

        /// <summary>Two-letter region code (status block bytes 20-21 and the end of sVersion).</summary>
        public string Region { get; private set; } = "US";

        /// <summary>The port listened on.</summary>
        public int Port { get; private set; }

        /// <summary>OPERIGHT reply: canPrint (1 = allowed) and its reason.</summary>
        public short OpeRight { get; set; } = 1;
        public short OpeRightReason { get; set; }

        /// <summary>Whether a USB memory is present (status block bytes 54-55; a send without it answers -50).</summary>
        public bool UsbMemory { get; set; } = true;

        /// <summary>Where one line per job is written (none when null).</summary>
        public TextWriter Log { get; set; }

        /// <summary>The jobs received so far.</summary>
        public IList<Job> Jobs
        {
            get { lock (_lock) { return _jobs.ToList(); } }
        }

        /// <summary>The folders on the USB memory.</summary>
        public IList<string> Folders
        {
            get { lock (_lock) { return _memory.Keys.ToList(); } }
        }

        /// <summary>A file stored on the USB memory, or null.</summary>
        public byte[] GetFile(string folder, string file)
        {
            lock (_lock)
            {
                return _memory.TryGetValue(folder, out var files) && files.TryGetValue(file, out var data) ? data : null;
            }
        }

        /// <summary>Starts listening on 127.0.0.1:port as a printer of the region.</summary>
        public void Start(int port, string region)
        {
            if (region == null || region.Length != 2)
            {
                throw new ArgumentException("region is a two-letter code", nameof(region));
            }
            Region = region;
            // No address reuse: under Mono it would let a second stand-in listen on the same port
            // and take some of the connections.
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "printer accept" };
            _acceptThread.Start();
        }

        /// <summary>Stops listening and closes any open connection.</summary>
        public void Stop()
        {
            _listener?.Stop();
            lock (_lock)
            {
                foreach (var client in _clients)
                {
                    client.Close();
                }
                _clients.Clear();
            }
            _acceptThread?.Join(2000);
            _listener = null;
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return; // stopped
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                lock (_lock)
                {
                    _clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "printer connection" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (var stream = client.GetStream())
                {
                    new Session(this, stream).Run();
                }
            }
            catch (IOException)
            {
                // The client went away mid-command.
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                WriteLine($"{DateTime.Now:HH:mm:ss}  connection dropped: {ex.Message}");
            }
            finally
            {
                client.Close();
                lock (_lock)
                {
                    _clients.Remove(client);
                }
            }
        }

        private byte[] MakeStatusBlock()
        {
            var block = new byte[StatusLength];
            var name = Encoding.ASCII.GetBytes(Name);
            Array.Copy(name, block, Math.Min(16, name.Length));
            Encoding.ASCII.GetBytes(Region, 0, 2, block, 20);
            var serial = Encoding.ASCII.GetBytes(SerialNumber);
            Array.Copy(serial, 0, block, 22, Math.Min(9, serial.Length));
            BitConverter.GetBytes((short)1).CopyTo(block, 48);                   // Ready
            BitConverter.GetBytes((short)(UsbMemory ? 1 : 0)).CopyTo(block, 54); // USB memory
            return block;
        }

        private byte[] MakeFolderList()
        {
            var sb = new StringBuilder();
            foreach (var folder in _memory.Keys)
            {
                sb.Append(folder).Append("\r\n");
            }
            return Utf8.GetBytes(sb.ToString());
        }

        /// <summary>Checks a job's stream: length word, sVersion (model and region), bFileBin size, checksum.</summary>
        private int CheckStream(byte[] data, int offset)
        {
            int length = data.Length - offset;
            if (length < 6 || BitConverter.ToUInt32(data, offset) != (uint)(length - 4))
            {
                return InvalidFileSize;
            }
            int sum = 0;
            for (int i = offset; i < data.Length - 2; i++)
            {
                sum = (sum + data[i]) & 0xFFFF;
            }
            if (sum != BitConverter.ToUInt16(data, data.Length - 2))
            {
                return ChecksumError;
            }

            string version = null;
            bool bin = false;
            int pos = offset + 4;
            while (true)
            {
                string key = ReadCrLfLine(data, ref pos);
                if (key == null)
                {
                    return InvalidFileSize;
                }
                if (key == "end")
                {
                    break;
                }
                if (key.StartsWith("b"))
                {
                    if (pos + 4 > data.Length || BitConverter.ToInt32(data, pos) != BinSize)
                    {
                        return InvalidFileSize;
                    }
                    pos += 4 + BinSize;
                    if (pos + 2 > data.Length || data[pos] != 0x0D || data[pos + 1] != 0x0A)
                    {
                        return InvalidFileSize;
                    }
                    pos += 2;
                    bin |= key == "bFileBin";
                }
                else
                {
                    string value = ReadCrLfLine(data, ref pos);
                    if (value == null)
                    {
                        return InvalidFileSize;
                    }
                    if (key == "sVersion")
                    {
                        version = value;
                    }
                }
            }
            if (pos != data.Length - 2 || !bin)
            {
                return InvalidFileSize;
            }
            if (version == null || !version.StartsWith(Machine + " ") || !version.EndsWith(Region))
            {
                return InvalidModel;
            }
            return StatusDone;
        }

        /// <summary>Reads UTF-8 text up to CR LF from data at pos; null when there is none.</summary>
        private static string ReadCrLfLine(byte[] data, ref int pos)
        {
            for (int i = pos; i + 1 < data.Length; i++)
            {
                if (data[i] == 0x0D && data[i + 1] == 0x0A)
                {
                    string line = Utf8.GetString(data, pos, i - pos);
                    pos = i + 2;
                    return line;
                }
            }
            return null;
        }

        /// <summary>Ends a print or send: checks it, stores a sent file, records it and writes its line.</summary>
        private int FinishJob(bool print, string machine, string tag, byte[] data, bool cancelled)
        {
            var job = new Job { Print = print, ByteCount = data.Length, Cancelled = cancelled };
            int offset = 0;
            if (!print)
            {
                job.Folder = ReadCrLfLine(data, ref offset);
                job.File = job.Folder == null ? null : ReadCrLfLine(data, ref offset);
                if (job.File == null)
                {
                    offset = 0;
                }
            }
            job.Data = data.Skip(offset).ToArray();

            lock (_lock)
            {
                if (cancelled)
                {
                    job.Result = 0;
                }
                else if (machine != Machine || tag != DataTag)
                {
                    job.Result = InvalidModel;
                }
                else if (!print && !UsbMemory)
                {
                    job.Result = NoUsb;
                }
                else if (!print && string.IsNullOrEmpty(job.Folder))
                {
                    job.Result = FolderMakeError;
                }
                else if (!print && string.IsNullOrEmpty(job.File))
                {
                    job.Result = FileMakeError;
                }
                else
                {
                    job.Result = CheckStream(data, offset);
                }

                if (!cancelled && !print && job.Result == StatusDone)
                {
                    if (!_memory.TryGetValue(job.Folder, out var files))
                    {
                        if (MaxFolders <= _memory.Count)
                        {
                            job.Result = FolderIsOver100;
                        }
                        else
                        {
                            files = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
                            _memory.Add(job.Folder, files);
                        }
                    }
                    if (files != null)
                    {
                        if (!files.ContainsKey(job.File) && MaxFiles <= files.Count)
                        {
                            job.Result = FileIsOver100;
                        }
                        else
                        {
                            files[job.File] = job.Data;
                        }
                    }
                }
                _jobs.Add(job);
                WriteLine(job.ToString());
            }
            return job.Result;
        }

        /// <summary>Answers a FILENUMGET: 2 when the count is ready, -52 when the folder is full.</summary>
        private int FileCountStatus(string folder, out uint count)
        {
            lock (_lock)
            {
                count = _memory.TryGetValue(folder, out var files) ? (uint)files.Count : 0;
                if (!UsbMemory)
                {
                    return NoUsb;
                }
                return MaxFiles <= count ? FileIsOver100 : StatusDone;
            }
        }

        private void WriteLine(string line)
        {
            var log = Log;
            if (log != null)
            {
                lock (log)
                {
                    log.WriteLine(line);
                    log.Flush();
                }
            }
        }

        /// <summary>One connection: a byte stream of UEL, ESC%0A, command lines and data blocks.</summary>
        private sealed class Session
        {
            private readonly LanPrinter _printer;
            private readonly Stream _stream;
            private readonly byte[] _buffer = new byte[8192];
            private int _count;
            private int _pos;

            private string _machine;
            private bool? _print;       // PRINTSELECT: true print, false send; null when no job
            private bool _fileNumGet;   // SET FILENUMGET
            private string _tag;        // the last ~BEGIN_<tag>
            private int _dataSize;      // the last ~DATASIZE
            private MemoryStream _data; // reassembled blocks
            private int _status2 = StatusDone;
            private uint _fileNum;
            private bool _inJob;        // OPERIGHT granted, nothing finished yet

            public Session(LanPrinter printer, Stream stream)
            {
                _printer = printer;
                _stream = stream;
            }

            public void Run()
            {
                while (true)
                {
                    int b = Peek();
                    if (b < 0)
                    {
                        return; // the client's stream ended: close at once
                    }
                    if (b == 0x1B)
                    {
                        ReadEscape();
                    }
                    else
                    {
                        string line = ReadLine();
                        if (line == null)
                        {
                            return;
                        }
                        Command(line);
                    }
                }
            }

            private void ReadEscape()
            {
                var head = ReadExact(4);
                if (head == null)
                {
                    return;
                }
                if (head.SequenceEqual(EndOfBinary))
                {
                    return; // binary section closed; FIN DATASEND or SET CANCEL follows
                }
                if (head.SequenceEqual(Uel.Take(4)) && ReadExact(Uel.Length - 4) is byte[] rest && rest.SequenceEqual(Uel.Skip(4)))
                {
                    if (_inJob)
                    {
                        _printer.WriteLine($"{DateTime.Now:HH:mm:ss}  job ended before its data");
                    }
                    _inJob = false;
                    _print = null;
                    _fileNumGet = false;
                    _data = null;
                    return;
                }
                throw new IOException("unknown escape sequence");
            }

            private void Command(string line)
            {
                string name = line;
                string value = string.Empty;
                int eq = line.IndexOf('=');
                if (0 <= eq)
                {
                    name = line.Substring(0, eq);
                    value = line.Substring(eq + 1);
                }

                switch (name)
                {
                    case "@PJL GET STATUS":
                        if (value == "1")
                        {
                            Write(_printer.MakeStatusBlock());
                        }
                        else
                        {
                            Write(BitConverter.GetBytes(_status2));
                        }
                        break;
                    case "@PJL SET MACHINE":
                        _machine = value;
                        break;
                    case "@PJL MACHINE MODEL":
                    case "@PJL APP MODEL":
                        break;
                    case "@PJL GET OPERIGHT":
                        {
                            var reply = new byte[4];
                            BitConverter.GetBytes(_printer.OpeRight).CopyTo(reply, 0);
                            BitConverter.GetBytes(_printer.OpeRightReason).CopyTo(reply, 2);
                            Write(reply);
                            _inJob = _printer.OpeRight == 1;
                            if (!_inJob)
                            {
                                _printer.WriteLine($"{DateTime.Now:HH:mm:ss}  refused (OPERIGHT {_printer.OpeRight}, reason {_printer.OpeRightReason})");
                            }
                        }
                        break;
                    case "@PJL SET PRINTSELECT":
                        _print = value == "1";
                        _data = new MemoryStream();
                        _tag = null;
                        break;
                    case "@PJL SET FILENUMGET":
                        _fileNumGet = true;
                        _data = new MemoryStream();
                        _tag = null;
                        break;
                    case "@PJL ENTER LANGUAGE":
                        break;
                    case "~DATASIZE":
                        _dataSize = int.Parse(value);
                        break;
                    case "@PJL FIN DATASEND":
                        Finish(false);
                        break;
                    case "@PJL SET CANCEL":
                        Finish(true);
                        break;
                    case "@PJL GET FOLDERLISTINFO":
                        {
                            byte[] list;
                            int count;
                            lock (_printer._lock)
                            {
                                list = _printer.MakeFolderList();
                                count = _printer._memory.Count;
                            }
                            var reply = new byte[12];
                            BitConverter.GetBytes((uint)(_printer.UsbMemory ? 1 : 0)).CopyTo(reply, 0);
                            BitConverter.GetBytes((uint)count).CopyTo(reply, 4);
                            BitConverter.GetBytes((uint)list.Length).CopyTo(reply, 8);
                            Write(reply);
                        }
                        break;
                    case "@PJL GET FOLDERLIST":
                        lock (_printer._lock)
                        {
                            Write(_printer.MakeFolderList());
                        }
                        break;
                    case "@PJL GET FILENUM":
                        Write(BitConverter.GetBytes(_fileNum));
                        break;
                    case "@PJL GET MONIINFO":
                        {
                            var info = new byte[MoniInfoLength];
                            _printer.MakeStatusBlock().CopyTo(info, 0);
                            Write(info);
                        }
                        break;
                    default:
                        if (line.StartsWith("~BEGIN_"))
                        {
                            _tag = line.Substring("~BEGIN_".Length);
                            var block = ReadExact(_dataSize);
                            if (block == null || ReadByte() != 0x0A)
                            {
                                throw new IOException("data block cut short");
                            }
                            (_data ??= new MemoryStream()).Write(block, 0, block.Length);
                        }
                        else if (!line.StartsWith("~END_") && line.Length != 0)
                        {
                            _printer.WriteLine($"{DateTime.Now:HH:mm:ss}  unknown command: {line}");
                        }
                        break;
                }
            }

            private void Finish(bool cancelled)
            {
                byte[] data = _data?.ToArray() ?? new byte[0];
                if (_fileNumGet)
                {
                    string folder = Utf8.GetString(data);
                    _status2 = _printer.FileCountStatus(folder, out _fileNum);
                }
                else if (_print.HasValue)
                {
                    _status2 = _printer.FinishJob(_print.Value, _machine, _tag, data, cancelled);
                }
                _inJob = false;
                _print = null;
                _fileNumGet = false;
                _data = null;
            }

            private void Write(byte[] reply)
            {
                _stream.Write(reply, 0, reply.Length);
                _stream.Flush();
            }

            private bool Fill()
            {
                if (_pos < _count)
                {
                    return true;
                }
                _count = _stream.Read(_buffer, 0, _buffer.Length);
                _pos = 0;
                return 0 < _count;
            }

            private int Peek()
            {
                return Fill() ? _buffer[_pos] : -1;
            }

            private int ReadByte()
            {
                return Fill() ? _buffer[_pos++] : -1;
            }

            private byte[] ReadExact(int length)
            {
                var result = new byte[length];
                int done = 0;
                while (done < length)
                {
                    if (!Fill())
                    {
                        return null;
                    }
                    int n = Math.Min(length - done, _count - _pos);
                    Array.Copy(_buffer, _pos, result, done, n);
                    _pos += n;
                    done += n;
                }
                return result;
            }

            /// <summary>A command line up to '\n' (UTF-8), or null at end of stream.</summary>
            private string ReadLine()
            {
                var line = new MemoryStream();
                while (true)
                {
                    int b = ReadByte();
                    if (b < 0)
                    {
                        return null;
                    }
                    if (b == 0x0A)
                    {
                        return Utf8.GetString(line.ToArray());
                    }
                    line.WriteByte((byte)b);
                }
            }
        }
    }
}
