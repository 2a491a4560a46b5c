// Stand-in for the device handler of a connected instrument: keeps variables by id (a permanent and a temporary value) and answers the variable requests that VariableHandler sends.
using System.Collections.Generic;
using System.IO;
using Brimeto.Core.Error;
using Brimeto.Core.Variables;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Stubs
{
    /// <summary>
    /// The instrument reads each request from its bytes. A get or clear of an id it does not
    /// hold fails with RuntimeError UnknownVariableId and changes nothing.
    /// </summary>
    public class VariableDeviceHandler : IXnpDeviceHandler
    {
        private readonly Dictionary<ushort, TVariable> permanent = new Dictionary<ushort, TVariable>();
        private readonly Dictionary<ushort, TVariable> temporary = new Dictionary<ushort, TVariable>();
        private byte commandHandle;

        public IRequestInfo SendRequest<T>(DeviceFuncBase request, out T responseData) where T : IResponseData
        {
            var reader = new BinaryReader(new MemoryStream(XnpStreamHelper.ToByteArray(request)));
            var stores = request.Func_Name.StartsWith("Pt") ? new[] { permanent, temporary }
                : request.Func_Name.StartsWith("P") ? new[] { permanent } : new[] { temporary };
            IResponseData reply = null;
            TVariable variable;
            responseData = default(T);
            commandHandle++;
            switch (request.Func_Name)
            {
                case "PVarGet":
                case "TVarGet":
                    ushort id = reader.ReadUInt16();
                    if (!stores[0].TryGetValue(id, out variable))
                        return Failed(id);
                    reply = request.Func_Name == "PVarGet" ? (IResponseData)new PVarGet_Response(variable) : new TVarGet_Response(variable);
                    break;
                case "PtVarCommit":
                case "TVarCommit":
                case "PVarStore":
                    for (uint n = reader.ReadUInt32(); n > 0; n--)
                    {
                        byte format = reader.ReadByte();
                        ushort varId = reader.ReadUInt16();
                        variable = new TVariable(format, varId, new TBlob(reader.ReadBytes((int)reader.ReadUInt32())));
                        foreach (var store in stores)
                            store[varId] = variable;
                    }
                    break;
                case "PtVarClearCommit":
                case "PVarClear":
                    var ids = new List<ushort>();
                    for (uint n = reader.ReadUInt32(); n > 0; n--)
                    {
                        ids.Add(reader.ReadUInt16());
                        if (!stores[0].ContainsKey(ids[ids.Count - 1]))
                            return Failed(ids[ids.Count - 1]);
                    }
                    foreach (var store in stores)
                        ids.ForEach(i => store.Remove(i));
                    break;
                case "PVarGetIdList":
                case "TVarGetIdList":
                    ushort category = reader.ReadUInt16();
                    var list = new TArray<TU16>();
                    foreach (ushort key in stores[0].Keys)
                    {
                        VariableType type;
                        if (DeviceSetupHelper.Variables.TryGetValue(key, out type) && type.Category == category)
                            list.Add(key);
                    }
                    reply = request.Func_Name == "PVarGetIdList" ? (IResponseData)new PVarGetIdList_Response(list) : new TVarGetIdList_Response(list);
                    break;
            }
            responseData = (T)reply;
            return new RequestInfo { Status = RequestStatus.Ok, CommandHandle = commandHandle };
        }

        private IRequestInfo Failed(ushort id)
        {
            return new RequestInfo
            {
                Status = RequestStatus.RuntimeError,
                CommandHandle = commandHandle,
                ErrorInfo = new GenericError { ErrorCode = (uint)RuntimeErrorCode.UnknownVariableId, ErrorString = "Unknown variable id " + id },
            };
        }

        private class RequestInfo : IRequestInfo
        {
            public bool IsOk { get { return Status == RequestStatus.Ok; } }
            public RequestStatus Status { get; set; }
            public GenericError ErrorInfo { get; set; }
            public byte CommandHandle { get; set; }

            public override string ToString()
            {
                return this.Dump();
            }
        }
    }
}
