/*
 * Reads per-BSSID signal strength for one network interface by talking to the kernel's nl80211
 * generic netlink family through raw libc socket calls. Read runs ReadOnce and retries it when the
 * kernel marks a dump as interrupted. ReadOnce opens a socket and resolves the family id with a
 * first Exchange. A dump Exchange then lists cached scan entries, and ParseBss turns each BSS
 * attribute into a reading. Attributes and Attribute parse and build the 4-byte-aligned attribute
 * records that both exchanges use.
 */
using System.Buffers.Binary;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace HotspotObserver.Linux;

internal sealed record LinuxSignalReading(double SignalDbm,uint? SeenMillisecondsAgo);

internal static class LinuxWiFiSignalReader
{
    internal sealed class InterruptedDumpException() : IOException("The kernel scan-cache dump was interrupted.");

    [DllImport("libc",SetLastError=true)]
    private static extern int socket(int domain,int type,int protocol);
    [DllImport("libc",SetLastError=true)]
    private static extern int bind(int fd,ref SockAddr address,uint length);
    [DllImport("libc",SetLastError=true)]
    private static extern nint sendto(int fd,byte[] buffer,nuint length,int flags,
        ref SockAddr address,uint addressLength);
    [DllImport("libc",SetLastError=true)]
    private static extern nint recv(int fd,byte[] buffer,nuint length,int flags);
    [DllImport("libc",SetLastError=true)]
    private static extern int poll(ref PollFd descriptor,nuint count,int timeout);
    [DllImport("libc")]private static extern int close(int fd);

    internal static IReadOnlyDictionary<string, LinuxSignalReading> Read(uint interfaceIndex,CancellationToken token) =>
        ReadConsistent(()=>ReadOnce(interfaceIndex,token),token);
    /// <summary>
    /// Up to three attempts in total. After the first and second interruptions it waits 25 ms, then
    /// 50 ms, and cancellation during a wait stops at once. A third interruption propagates.
    /// </summary>
    internal static T ReadConsistent<T>(Func<T> read,CancellationToken token)
    {
        for(var attempt=0;;attempt++)
        {
            token.ThrowIfCancellationRequested();
            try{return read();}catch(InterruptedDumpException) when(attempt<2)
            {if(token.WaitHandle.WaitOne(25*(attempt+1)))token.ThrowIfCancellationRequested();continue;}
        }
    }
    private static IReadOnlyDictionary<string, LinuxSignalReading> ReadOnce(uint interfaceIndex,CancellationToken token)
    {
        if(!OperatingSystem.IsLinux())throw new PlatformNotSupportedException("Wi-Fi kernel observations require Linux.");
        // A descriptor is only kept from here on. The finally block closes it whether binding,
        // exchanging or parsing fails.
        var fd=socket(16,0x00080003,16);if(fd<0)throw new Win32Exception(Marshal.GetLastPInvokeError());
        try
        {
            var local=new SockAddr{Family=16};if(bind(fd,ref local,12)!=0)throw new Win32Exception(Marshal.GetLastPInvokeError());
            // The family lookup is not a dump, so Exchange returns after one matching message, and
            // Single enforces exactly one.
            var familyReply=Exchange(fd,16,3,1,Attribute(2,Encoding.ASCII.GetBytes("nl80211\0")),false,token).Single();
            // Reply attributes start after the 20-byte header, and attribute type 1 holds the
            // family id as a little-endian 16-bit value.
            var familyIdBytes=Attributes(familyReply.AsMemory(20)).First(a=>a.Type==1).Value;
            var familyId=BinaryPrimitives.ReadUInt16LittleEndian(familyIdBytes.Span);
            var interfaceAttribute=new byte[4];BinaryPrimitives.WriteUInt32LittleEndian(interfaceAttribute,interfaceIndex);
            var replies=Exchange(fd,familyId,32,2,Attribute(3,interfaceAttribute),true,token);
            var result=new Dictionary<string,LinuxSignalReading>(StringComparer.OrdinalIgnoreCase);
            // Only attributes of type 47 are parsed as BSS entries. A later entry with the same
            // BSSID, compared ignoring case, replaces the earlier one.
            foreach(var reply in replies)foreach(var attribute in Attributes(reply.AsMemory(20)))
            {if(attribute.Type!=47)continue;var item=ParseBss(attribute.Value);if(item is not null)result[item.Value.Bssid]=item.Value.Reading;}
            return result;
        }finally{close(fd);}
    }
    internal static (string Bssid, LinuxSignalReading Reading)? ParseBss(ReadOnlyMemory<byte> bytes)
    {
        string? bssid=null;double? signal=null;uint? seen=null;
        foreach(var a in Attributes(bytes))
        {
            // A 6-byte address becomes uppercase colon-separated hex such as "0A:1B:2C:3D:4E:5F".
            // Attributes of unexpected length are ignored.
            if(a.Type==1&&a.Value.Length==6)bssid=string.Join(":",a.Value.ToArray().Select(b=>b.ToString("X2")));
            else if(a.Type==7&&a.Value.Length==4){var value=BinaryPrimitives.ReadInt32LittleEndian(a.Value.Span)/100d;if(value is>=-150 and <=0)signal=value;}
            else if(a.Type==10&&a.Value.Length==4)seen=BinaryPrimitives.ReadUInt32LittleEndian(a.Value.Span);
        }
        return bssid is not null&&signal is not null?(bssid,new LinuxSignalReading(signal.Value,seen)):null;
    }
    internal static IEnumerable<(ushort Type,ReadOnlyMemory<byte> Value)> Attributes(ReadOnlyMemory<byte> bytes)
    {
        var offset=0;
        // Each record has a 16-bit length that includes its 4-byte header, and a 16-bit type whose
        // top two bits are masked off.
        while(offset<bytes.Length)
        {
            if(bytes.Length-offset<4)throw new InvalidDataException("Truncated netlink attribute.");
            var length=BinaryPrimitives.ReadUInt16LittleEndian(bytes.Span[offset..]);
            var type=(ushort)(BinaryPrimitives.ReadUInt16LittleEndian(bytes.Span[(offset+2)..]) & 0x3FFF);
            // Any truncated or malformed record throws rather than being skipped, so a bad reply
            // fails the whole read.
            if(length<4||length>bytes.Length-offset)throw new InvalidDataException("Invalid netlink attribute length.");
            // The next record starts at the length rounded up to a multiple of 4. For example, a
            // length of 6 advances by 8.
            yield return(type,bytes.Slice(offset+4,length-4));offset+=(length+3)&~3;
        }
    }
    internal static byte[] Attribute(ushort type,byte[] value)
    {
        // The buffer holds the header and value, padded to 4 bytes. For an 8-byte value, (8+7)&~3
        // gives 12, with a stored length of 12.
        var result=new byte[(value.Length+7)&~3];
        // The checked cast throws instead of wrapping when a value is too long for the 16-bit
        // length field.
        BinaryPrimitives.WriteUInt16LittleEndian(result,checked((ushort)(value.Length+4)));
        BinaryPrimitives.WriteUInt16LittleEndian(result.AsSpan(2),type);value.CopyTo(result,4);return result;
    }
    private static List<byte[]> Exchange(int fd,ushort type,byte command,uint sequence,byte[] attributes,bool dump,
        CancellationToken token)
    {
        // A 20-byte header precedes the attributes. It carries the total length, message type,
        // flags, sequence number, then the command byte at 16 and the value 1 at 17.
        var message=new byte[20+attributes.Length];
        BinaryPrimitives.WriteUInt32LittleEndian(message,(uint)message.Length);
        BinaryPrimitives.WriteUInt16LittleEndian(message.AsSpan(4),type);
        BinaryPrimitives.WriteUInt16LittleEndian(message.AsSpan(6),(ushort)(dump?0x0301:0x0001));
        BinaryPrimitives.WriteUInt32LittleEndian(message.AsSpan(8),sequence);
        message[16]=command;message[17]=1;attributes.CopyTo(message,20);
        var destination=new SockAddr{Family=16};
        if(sendto(fd,message,(nuint)message.Length,0,ref destination,12)!=message.Length)
            throw new Win32Exception(Marshal.GetLastPInvokeError());
        // The five-second deadline covers the whole exchange. Polling every 100 ms lets
        // cancellation and the deadline be checked between waits.
        var deadline=Environment.TickCount64+5000;var result=new List<byte[]>();var buffer=new byte[65536];
        while(true)
        {
            token.ThrowIfCancellationRequested();
            if(Environment.TickCount64>deadline)throw new TimeoutException("The kernel scan-cache request timed out.");
            var pollRequest=new PollFd{Descriptor=fd,Events=0x0001};
            var ready=LinuxWiFiSignalReader.poll(ref pollRequest,(nuint)1,100);
            if(ready==0)continue;if(ready<0)throw new Win32Exception(Marshal.GetLastPInvokeError());
            var length=recv(fd,buffer,(nuint)buffer.Length,0x20);if(length<0)throw new Win32Exception(Marshal.GetLastPInvokeError());
            // A reported length larger than the 64 KiB buffer means the datagram did not fit, and
            // it is treated as an error.
            if(length>buffer.Length)throw new InvalidDataException("The kernel scan reply was truncated.");
            var offset=0;
            while(offset<length)
            {
                if(length-offset<16)throw new InvalidDataException("Truncated netlink message.");
                var messageLength=checked((int)BinaryPrimitives.ReadUInt32LittleEndian(buffer.AsSpan(offset)));
                if(messageLength<16||messageLength>length-offset)throw new InvalidDataException("Invalid netlink message length.");
                // Messages are 4-byte aligned in the buffer, so the offset advances by the rounded
                // length.
                var span=buffer.AsSpan(offset,messageLength);offset+=(messageLength+3)&~3;
                // Messages for other sequence numbers are skipped, so replies to an earlier
                // request cannot mix into this one.
                if(BinaryPrimitives.ReadUInt32LittleEndian(span[8..])!=sequence)continue;
                var messageType=BinaryPrimitives.ReadUInt16LittleEndian(span[4..]);
                // A flagged message raises InterruptedDumpException, which ReadConsistent catches
                // to restart the whole read.
                if((BinaryPrimitives.ReadUInt16LittleEndian(span[6..])&0x10)!=0)throw new InterruptedDumpException();
                // Type 3 ends the exchange and may carry a negated error code.
                if(messageType==3)
                {
                    if(messageLength>=20){var error=BinaryPrimitives.ReadInt32LittleEndian(span[16..]);
                        if(error!=0)throw new Win32Exception(-error);}
                    return result;
                }
                // Type 2 carries a negated error code. A zero code is skipped and reading
                // continues.
                if(messageType==2)
                {
                    if(messageLength<20)throw new InvalidDataException("Truncated kernel error.");
                    var error=BinaryPrimitives.ReadInt32LittleEndian(span[16..]);if(error!=0)throw new Win32Exception(-error);
                    continue;
                }
                if(messageType!=type||messageLength<20)continue;
                // A non-dump request returns on its first matching message, while a dump keeps
                // reading until the type 3 message.
                result.Add(span.ToArray());if(!dump)return result;
            }
        }
    }
    /// <summary>
    /// Field order and sizes follow the C layouts passed to poll and to bind and sendto. The 12
    /// passed as the address length matches SockAddr's size.
    /// </summary>
    private struct PollFd{public int Descriptor;public short Events;public short ReturnedEvents;}
    private struct SockAddr{public ushort Family;public ushort Padding;public uint Pid;public uint Groups;}
}
