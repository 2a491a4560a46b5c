using System.ComponentModel;
using System.IO;

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Base of every protocol message: a function Func_Id of the interface Func_InterfaceId.
    /// </summary>
    public abstract class DeviceFuncBase : ICalrivoTypeSerialize
    {
        public virtual bool IsInternal { get { return false; } }

        public abstract byte Func_Id { get; }

        public abstract string Func_Name { get; }

        public abstract byte Func_InterfaceId { get; }

        /// <summary>Events carry no time-out and keep this 0.</summary>
        public virtual TU16 DefaultTimeOut { get { return 0; } }

        [Browsable(false)]
        public ParsedStatus Parsed { get; set; }

        public abstract void ToBinaryStream(BinaryWriter writer);

        public abstract void ParseBinaryStream(BinaryReader reader, int count);
    }

    /// <summary>Data carried back by a response.</summary>
    public interface IResponseData : ICalrivoTypeSerialize
    {
    }

    /// <summary>Data carried by an event.</summary>
    public interface IEventData : ICalrivoTypeSerialize
    {
    }

    public abstract class DeviceRequest<T> : DeviceFuncBase where T : DeviceRequest<T>
    {
    }

    public abstract class DeviceResponse<T> : DeviceFuncBase, IResponseData where T : DeviceResponse<T>
    {
    }

    public abstract class DeviceEventFromServer<T> : DeviceFuncBase, IEventData where T : DeviceEventFromServer<T>
    {
    }

    public abstract class DeviceEventFromClient<T> : DeviceFuncBase, IEventData where T : DeviceEventFromClient<T>
    {
    }
}
