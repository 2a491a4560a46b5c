using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

// The variable messages below make Brimeto.Types a protocol assembly of interface 0xFD.
[assembly: Protocol]
[assembly: FrameworkPlatform(FrameworkPlatforms.Net40)]
[assembly: ProtocolInterface(0xFD)]

namespace Brimeto.Core.Variables
{
    /// <summary>
    /// A request of the variable interface (0xFD) whose whole payload is one value of type TData.
    /// PVar requests act on the permanent value of a variable, TVar requests on its temporary
    /// (working) value, PtVar requests on both.
    /// </summary>
    public abstract class VariableRequest<T, TData> : DeviceRequest<T>
        where T : VariableRequest<T, TData>
        where TData : ICalrivoTypeSerialize, new()
    {
        protected TData data = new TData();

        public override byte Func_InterfaceId { get { return 0xFD; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            data.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out data);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// A response of the variable interface (0xFD) whose whole payload is one value of type TData.
    /// </summary>
    public abstract class VariableResponse<T, TData> : DeviceResponse<T>
        where T : VariableResponse<T, TData>
        where TData : ICalrivoTypeSerialize, new()
    {
        protected TData data = new TData();

        public override byte Func_InterfaceId { get { return 0xFD; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            data.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out data);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>Reads the permanent value of one variable, by id.</summary>
    [Request]
    public class PVarGet_Request : VariableRequest<PVarGet_Request, TU16>
    {
        public PVarGet_Request() { }
        public PVarGet_Request(TU16 id) { data = id; }
        public override byte Func_Id { get { return 1; } }
        public override string Func_Name { get { return "PVarGet"; } }
    }

    /// <summary>The permanent value of the variable asked for.</summary>
    [Response]
    public class PVarGet_Response : VariableResponse<PVarGet_Response, TVariable>
    {
        public PVarGet_Response() { }
        public PVarGet_Response(TVariable variable) { data = variable; }
        public TVariable Variable { get { return data; } }
        public override byte Func_Id { get { return 1; } }
        public override string Func_Name { get { return "PVarGet"; } }
    }

    /// <summary>Reads the temporary value of one variable, by id.</summary>
    [Request]
    public class TVarGet_Request : VariableRequest<TVarGet_Request, TU16>
    {
        public TVarGet_Request() { }
        public TVarGet_Request(TU16 id) { data = id; }
        public override byte Func_Id { get { return 2; } }
        public override string Func_Name { get { return "TVarGet"; } }
    }

    /// <summary>The temporary value of the variable asked for.</summary>
    [Response]
    public class TVarGet_Response : VariableResponse<TVarGet_Response, TVariable>
    {
        public TVarGet_Response() { }
        public TVarGet_Response(TVariable variable) { data = variable; }
        public TVariable Variable { get { return data; } }
        public override byte Func_Id { get { return 2; } }
        public override string Func_Name { get { return "TVarGet"; } }
    }

    /// <summary>Writes variables as both their permanent and their temporary value.</summary>
    [Request]
    public class PtVarCommit_Request : VariableRequest<PtVarCommit_Request, TArray<TVariable>>
    {
        public PtVarCommit_Request() { }
        public PtVarCommit_Request(TArray<TVariable> variables) { data = variables; }
        public override byte Func_Id { get { return 3; } }
        public override string Func_Name { get { return "PtVarCommit"; } }
    }

    /// <summary>Writes variables as their temporary value.</summary>
    [Request]
    public class TVarCommit_Request : VariableRequest<TVarCommit_Request, TArray<TVariable>>
    {
        public TVarCommit_Request() { }
        public TVarCommit_Request(TArray<TVariable> variables) { data = variables; }
        public override byte Func_Id { get { return 4; } }
        public override string Func_Name { get { return "TVarCommit"; } }
    }

    /// <summary>Writes variables as their permanent value.</summary>
    [Request]
    public class PVarStore_Request : VariableRequest<PVarStore_Request, TArray<TVariable>>
    {
        public PVarStore_Request() { }
        public PVarStore_Request(TArray<TVariable> variables) { data = variables; }
        public override byte Func_Id { get { return 5; } }
        public override string Func_Name { get { return "PVarStore"; } }
    }

    /// <summary>Clears the permanent and the temporary value of variables, by id.</summary>
    [Request]
    public class PtVarClearCommit_Request : VariableRequest<PtVarClearCommit_Request, TArray<TU16>>
    {
        public PtVarClearCommit_Request() { }
        public PtVarClearCommit_Request(TArray<TU16> ids) { data = ids; }
        public override byte Func_Id { get { return 6; } }
        public override string Func_Name { get { return "PtVarClearCommit"; } }
    }

    /// <summary>Clears the permanent value of variables, by id.</summary>
    [Request]
    public class PVarClear_Request : VariableRequest<PVarClear_Request, TArray<TU16>>
    {
        public PVarClear_Request() { }
        public PVarClear_Request(TArray<TU16> ids) { data = ids; }
        public override byte Func_Id { get { return 7; } }
        public override string Func_Name { get { return "PVarClear"; } }
    }

    /// <summary>Lists the ids of the variables of a category that have a permanent value.</summary>
    [Request]
    public class PVarGetIdList_Request : VariableRequest<PVarGetIdList_Request, TU16>
    {
        public PVarGetIdList_Request() { }
        public PVarGetIdList_Request(TU16 category) { data = category; }
        public override byte Func_Id { get { return 8; } }
        public override string Func_Name { get { return "PVarGetIdList"; } }
    }

    /// <summary>The ids of the variables of the category asked for.</summary>
    [Response]
    public class PVarGetIdList_Response : VariableResponse<PVarGetIdList_Response, TArray<TU16>>
    {
        public PVarGetIdList_Response() { }
        public PVarGetIdList_Response(TArray<TU16> ids) { data = ids; }
        public TU16[] VariableIds { get { return data; } }
        public override byte Func_Id { get { return 8; } }
        public override string Func_Name { get { return "PVarGetIdList"; } }
    }

    /// <summary>Lists the ids of the variables of a category that have a temporary value.</summary>
    [Request]
    public class TVarGetIdList_Request : VariableRequest<TVarGetIdList_Request, TU16>
    {
        public TVarGetIdList_Request() { }
        public TVarGetIdList_Request(TU16 category) { data = category; }
        public override byte Func_Id { get { return 9; } }
        public override string Func_Name { get { return "TVarGetIdList"; } }
    }

    /// <summary>The ids of the variables of the category asked for.</summary>
    [Response]
    public class TVarGetIdList_Response : VariableResponse<TVarGetIdList_Response, TArray<TU16>>
    {
        public TVarGetIdList_Response() { }
        public TVarGetIdList_Response(TArray<TU16> ids) { data = ids; }
        public TU16[] VariableIds { get { return data; } }
        public override byte Func_Id { get { return 9; } }
        public override string Func_Name { get { return "TVarGetIdList"; } }
    }
}
