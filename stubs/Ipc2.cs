// Stand-in for Ixvera.Proglibs.Ipc2, the maker's IPC runtime, which can't be had here: a small
// working replacement over TCP with only the members that PrintI calls. Each frame on the wire is
// length (4), call number (4), reply flag (1), then the payload; a request payload begins with the
// target stub id, as the proxies write it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvera.Proglibs.Ipc2
{
  /// <summary>One message buffer with a reader and a writer over it.</summary>
  public class ByteStream
  {
    private readonly MemoryStream mBuffer;

    internal ByteStream(MemoryStream buffer)
    {
      mBuffer = buffer;
      Reader = new BinaryReader(buffer, Encoding.UTF8);
      Writer = new BinaryWriter(buffer, Encoding.UTF8);
    }

    public BinaryReader Reader { get; }
    public BinaryWriter Writer { get; }

    internal byte[] ToArray() { return mBuffer.ToArray(); }
    internal void Dispose() { mBuffer.Dispose(); }
  }

  public interface IProxy
  {
    int StubId { get; }
    void ReleaseReferences();
    void IncreaseReferenceCount();
  }

  public interface IStub
  {
    int Id { get; }
    object Key { get; }
    ByteStream Receive(ByteStream data, ConnectionHandler ch);
    bool LogCall(int methodId);
    void IncreaseReferenceCount();
    int DecreaseReferenceCount(int amount);
  }

  public static class IntMarshaller
  {
    public static int SizeOf(int value) { return 4; }
    public static void Encode(BinaryWriter toSend, int value, ConnectionHandler ch) { toSend.Write(value); }
    public static int Decode(BinaryReader data, ConnectionHandler ch) { return data.ReadInt32(); }
  }

  public static class ByteMarshaller
  {
    public static void Encode(BinaryWriter toSend, byte value, ConnectionHandler ch) { toSend.Write(value); }
    public static byte Decode(BinaryReader data, ConnectionHandler ch) { return data.ReadByte(); }
  }

  public static class BoolMarshaller
  {
    public static int SizeOf(bool value) { return 1; }
    public static void Encode(BinaryWriter toSend, bool value, ConnectionHandler ch) { toSend.Write(value); }
    public static bool Decode(BinaryReader data, ConnectionHandler ch) { return data.ReadBoolean(); }
  }

  /// <summary>A 4-byte length, then the UTF-8 bytes.</summary>
  public static class StringMarshaller
  {
    public static int SizeOf(string value) { return 4 + Encoding.UTF8.GetByteCount(value); }

    public static void Encode(BinaryWriter toSend, string value, ConnectionHandler ch)
    {
      byte[] bytes = Encoding.UTF8.GetBytes(value);
      toSend.Write(bytes.Length);
      toSend.Write(bytes);
    }

    public static string Decode(BinaryReader data, ConnectionHandler ch)
    {
      return Encoding.UTF8.GetString(data.ReadBytes(data.ReadInt32()));
    }
  }

  /// <summary>
  /// One end of one connection: its stubs (local objects the other side calls), its proxies
  /// (remote objects this side calls) and the calls in flight.
  /// </summary>
  public class ConnectionHandler
  {
    private readonly TcpClient mClient;
    private readonly Stream mStream;
    private readonly List<string> mModules;
    private readonly object mLock = new object();
    private readonly Dictionary<int, (IStub Stub, Type Type)> mStubs = new Dictionary<int, (IStub, Type)>();
    private readonly Dictionary<int, WeakReference<IProxy>> mProxies = new Dictionary<int, WeakReference<IProxy>>();
    private readonly Dictionary<int, TaskCompletionSource<ByteStream>> mPending = new Dictionary<int, TaskCompletionSource<ByteStream>>();
    private int mNextStubId;
    private int mNextCall;

    internal ConnectionHandler(TcpClient client, bool isServer, List<string> modules)
    {
      mClient = client;
      mClient.NoDelay = true;
      mStream = client.GetStream();
      mModules = modules;
      IsServer = isServer;
      IsConnected = true;
    }

    public bool IsServer { get; }
    public bool IsConnected { get; private set; }

    public byte GetModuleId(string name) { return (byte)mModules.IndexOf(name); }

    public ByteStream Allocate(int size) { return new ByteStream(new MemoryStream(size)); }

    public void Free(ByteStream stream) { stream?.Dispose(); }

    /// <summary>Sends a request; returns the reply, or null once the connection is lost.</summary>
    public ByteStream Send(ByteStream request, bool waitForReply)
    {
      var reply = new TaskCompletionSource<ByteStream>(TaskCreationOptions.RunContinuationsAsynchronously);
      int call;
      lock (mLock)
      {
        if (!IsConnected)
        {
          return null;
        }
        call = ++mNextCall;
        if (waitForReply)
        {
          mPending[call] = reply;
        }
      }
      byte[] payload = request.ToArray();
      Free(request);
      Write(call, false, payload);
      return waitForReply ? reply.Task.Result : null;
    }

    public IStub GetOrCreateStub(object key, Type type, Func<object, int, ConnectionHandler, IStub> factory)
    {
      lock (mLock)
      {
        foreach (var entry in mStubs.Values)
        {
          if (ReferenceEquals(entry.Stub.Key, key) && entry.Type == type)
          {
            entry.Stub.IncreaseReferenceCount();
            return entry.Stub;
          }
        }
        IStub stub = factory(key, mNextStubId, this);
        mStubs[mNextStubId++] = (stub, type);
        return stub;
      }
    }

    public IStub GetStub(int id)
    {
      lock (mLock)
      {
        return mStubs.TryGetValue(id, out var entry) ? entry.Stub : null;
      }
    }

    public void DecreaseStubReferenceCount(IStub stub, int amount, Type type)
    {
      lock (mLock)
      {
        if (stub.DecreaseReferenceCount(amount) == 0)
        {
          mStubs.Remove(stub.Id);
        }
      }
    }

    /// <summary>Proxies are held weakly, so that an unused one can be finalized.</summary>
    public IProxy GetOrCreateProxy(int id, Func<int, ConnectionHandler, IProxy> factory)
    {
      lock (mLock)
      {
        if (mProxies.TryGetValue(id, out var weak) && weak.TryGetTarget(out IProxy proxy))
        {
          proxy.IncreaseReferenceCount();
          return proxy;
        }
        proxy = factory(id, this);
        mProxies[id] = new WeakReference<IProxy>(proxy);
        return proxy;
      }
    }

    public void RemoveProxy(int id)
    {
      lock (mLock)
      {
        mProxies.Remove(id);
      }
    }

    internal void Start()
    {
      new Thread(ReadLoop) { IsBackground = true }.Start();
    }

    internal void Close()
    {
      List<TaskCompletionSource<ByteStream>> pending;
      lock (mLock)
      {
        if (!IsConnected)
        {
          return;
        }
        IsConnected = false;
        pending = new List<TaskCompletionSource<ByteStream>>(mPending.Values);
        mPending.Clear();
      }
      mClient.Close();
      foreach (var waiter in pending)
      {
        waiter.TrySetResult(null);
      }
    }

    private void Write(int call, bool isReply, byte[] payload)
    {
      var frame = new MemoryStream(9 + payload.Length);
      var writer = new BinaryWriter(frame);
      writer.Write(payload.Length);
      writer.Write(call);
      writer.Write(isReply);
      writer.Write(payload);
      try
      {
        lock (mStream)
        {
          mStream.Write(frame.GetBuffer(), 0, (int)frame.Length);
        }
      }
      catch (Exception e) when (e is IOException || e is ObjectDisposedException)
      {
        Close();
      }
    }

    /// <summary>
    /// Hands each reply to its waiting caller and runs each request on a thread of its own, so a
    /// request can be answered by a nested call the other way.
    /// </summary>
    private void ReadLoop()
    {
      try
      {
        var reader = new BinaryReader(mStream);
        while (true)
        {
          int length = reader.ReadInt32();
          int call = reader.ReadInt32();
          bool isReply = reader.ReadBoolean();
          byte[] payload = reader.ReadBytes(length);
          if (isReply)
          {
            TaskCompletionSource<ByteStream> waiter;
            lock (mLock)
            {
              mPending.Remove(call, out waiter);
            }
            waiter?.TrySetResult(new ByteStream(new MemoryStream(payload)));
          }
          else
          {
            new Thread(() => Dispatch(call, payload)) { IsBackground = true }.Start();
          }
        }
      }
      catch (Exception e) when (e is IOException || e is ObjectDisposedException)
      {
        Close();
      }
    }

    /// <summary>
    /// Runs a request if the stub's LogCall allows it (a refused call gets an empty reply). A
    /// request that fails on this side ends the connection, so its caller is not left waiting.
    /// </summary>
    private void Dispatch(int call, byte[] payload)
    {
      try
      {
        var request = new ByteStream(new MemoryStream(payload));
        IStub stub = GetStub(IntMarshaller.Decode(request.Reader, this));
        int methodId = BitConverter.ToInt32(payload, 5);
        ByteStream reply = stub.LogCall(methodId) ? stub.Receive(request, this) : Allocate(0);
        Write(call, true, reply.ToArray());
        Free(reply);
      }
      catch (Exception e)
      {
        Console.Error.WriteLine("IPC call failed: " + e.Message);
        Close();
      }
    }
  }

  /// <summary>
  /// Listens for clients (server side) or opens a connection (client side). The port is the
  /// setting &lt;connect name&gt;_PORT from the environment, else DefaultPort.
  /// </summary>
  public class Connector
  {
    public const int DefaultPort = 47400;

    private readonly List<ConnectionHandler> mConnections = new List<ConnectionHandler>();
    private TcpListener mListener;

    /// <summary>Not compared here: the connect message's version check guards the protocol.</summary>
    public void SetProtocolChksum(string chksum)
    {
    }

    public void RegisterServerImpl(string connectName, bool allowRemote, Type type, object instance,
      Func<object, int, ConnectionHandler, IStub> stubFactory, List<string> modules)
    {
      var listener = new TcpListener(allowRemote ? IPAddress.Any : IPAddress.Loopback, Port(connectName));
      listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
      listener.Start();
      mListener = listener;
      new Thread(() => Accept(listener, type, instance, stubFactory, modules)) { IsBackground = true }.Start();
    }

    public void UnregisterServerImpl()
    {
      mListener?.Stop();
      mListener = null;
      lock (mConnections)
      {
        mConnections.ForEach(ch => ch.Close());
        mConnections.Clear();
      }
    }

    public ConnectionHandler ConnectImpl(string connectName, string host, List<string> modules)
    {
      var ch = new ConnectionHandler(new TcpClient(host ?? "localhost", Port(connectName)), false, modules);
      ch.Start();
      return ch;
    }

    public void DisconnectImpl(ConnectionHandler ch)
    {
      ch.Close();
    }

    private static int Port(string connectName)
    {
      return int.TryParse(Environment.GetEnvironmentVariable(connectName + "_PORT"), out int port) ? port : DefaultPort;
    }

    /// <summary>
    /// Each accepted connection gets the served instance as stub 0, the target of the connect
    /// message.
    /// </summary>
    private void Accept(TcpListener listener, Type type, object instance,
      Func<object, int, ConnectionHandler, IStub> stubFactory, List<string> modules)
    {
      try
      {
        while (true)
        {
          var ch = new ConnectionHandler(listener.AcceptTcpClient(), true, modules);
          ch.GetOrCreateStub(instance, type, stubFactory);
          lock (mConnections)
          {
            mConnections.Add(ch);
          }
          ch.Start();
        }
      }
      catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
      {
      }
    }
  }
}
