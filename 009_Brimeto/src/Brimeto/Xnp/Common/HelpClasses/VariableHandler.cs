/*
 * Reads, writes, clears and lists device variables through an IXnpDeviceHandler and reports each
 * outcome as a text log event. FindVariables turns entries of DeviceSetupHelper.Variables into
 * VariableItem wrappers with a short name and a description, and the request methods take those
 * items or a single VariableType. Write requests serialize each variable with ToBinaryStream into
 * a blob, and read requests parse the response blob back with ParseBinaryStream. Every result is
 * formatted by reflection over the variable's writable properties and raised through LogMessage,
 * the handler's only state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Core.Variables;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Common.HelpClasses
{
    //==============================================
    public class Message : EventArgs
    {
        public string Text;

        public Message(string t)
        {
            Text = t;
        }
    };

    //==============================================
    public class VariableItem
    {
        private ushort _id;
        private string _name;
        private string _description;
        private bool _markedForPersist;
        private bool _enabled;
        private VariableType _var;

        /// <summary>
        /// Leaves every field at its default, so Enabled starts false here, unlike with the other
        /// constructors.
        /// </summary>
        public VariableItem() { }

        /// <summary>
        /// Takes the id from the variable itself and uses its runtime type name as Name.
        /// </summary>
        public VariableItem(VariableType var)
            : this(var.Variable_Id, var.GetType().Name, var)
        {
        }

        /// <summary>
        /// New items start with an empty description, not marked for persist, and enabled.
        /// </summary>
        public VariableItem(ushort id, string name, VariableType var)
        {
            _id = id;
            _name = name;
            _description = string.Empty;
            _markedForPersist = false;
            _enabled = true;
            _var = var;
        }

        public ushort Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Browsable(false) hides Description from property browsers such as a PropertyGrid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool MarkedForPersist
        {
            get { return _markedForPersist; }
            set { _markedForPersist = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public VariableType Variable
        {
            get { return _var; }
            set { _var = value; }
        }
    };

    //==============================================
    public class VariableHandler
    {
        public VariableHandler()
        {
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, adding one item per variable whose
        /// Func_InterfaceId equals interfaceId.
        /// </summary>
        public void FindVariables(int interfaceId, IList<VariableItem> list)
        {
            foreach (var kvp in DeviceSetupHelper.Variables)
            {
                var variable = kvp.Value;
                if(interfaceId == 255 || variable.Func_InterfaceId == interfaceId) // 255 = ALL
                {
                    // The item name is the last dot-separated part of the variable's ToString, so
                    // "A.B.Gain" gives "Gain"; a string without dots is kept whole.
                    var strArr = variable.ToString().Split('.');
                    var varItem = new VariableItem(variable.Variable_Id, strArr[strArr.GetLength(0) - 1], variable);
                    varItem.Description = GetVariableDescription(variable.GetType());
                    list.Add(varItem);
                }
            }           
        }

        /// <summary>
        /// Convenience overload that discards the typed response.
        /// </summary>
        public IRequestInfo PVarGet(IXnpDeviceHandler deviceHandler, Types.TU16 id, ref VariableType var)
        {
            PVarGet_Response response;
            return PVarGet(deviceHandler, id, ref var, out response);
        }

        /// <summary>
        /// Sends one PVarGet request for id and, on success, parses the returned blob into the
        /// caller's variable in place; var itself is not reassigned. resp is the response cast with
        /// as, so it is null when the handler returns another response type.
        /// </summary>
        public IRequestInfo PVarGet(IXnpDeviceHandler deviceHandler, Types.TU16 id, ref VariableType var, out PVarGet_Response resp)
        {
            if (deviceHandler == null)
                throw new Exception("Trying to call PVarGet without valid/registered ImClient");

            var request = new PVarGet_Request(id);
            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            resp = responseData as PVarGet_Response;

            // str starts with a space so the log line reads as the request info followed by the
            // variable dump.
            var str = " ";
            if (reqInfo.IsOk)
            {
                // parse
                var ms = new MemoryStream((byte[])resp.Variable.Data);
                var br = new BinaryReader(ms);
                var.ParseBinaryStream(br, 1);
                WriteVariableToString(var, ref str);
            }
            // Logged on success and failure alike; on failure str is only the leading space.
            Log(reqInfo + str);
            return reqInfo;
        }

        /// <summary>
        /// Same flow as PVarGet but with the TVarGet request and response types, and without
        /// exposing the response.
        /// </summary>
        public IRequestInfo TVarGet(IXnpDeviceHandler deviceHandler, Types.TU16 id, ref VariableType var)
        {
            if (deviceHandler == null)
                throw new Exception("Trying to call TVarGet without valid/registered ImClient");

            var request = new TVarGet_Request(id);
            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            var response = responseData as TVarGet_Response;

            var str = " ";
            if (reqInfo.IsOk)
            {
                // parse
                var ms = new MemoryStream((byte[])response.Variable.Data);
                var br = new BinaryReader(ms);
                var.ParseBinaryStream(br, 1);
                WriteVariableToString(var, ref str);
            }
            Log(reqInfo + str);
            return reqInfo;
        }

        /// <summary>
        /// Builds one TVariable per item from the item's serialized variable and sends them all in
        /// a single PtVarCommit request. varList is enumerated twice, once to build the request and
        /// once to log, so it has to yield the same items both times.
        /// </summary>
        public IRequestInfo PtVarCommit(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (deviceHandler == null)
                throw new Exception("Trying to call PtVarCommit without valid/registered ImClient");

            var arrTV = new Types.TArray<Core.Variables.TVariable>();
            foreach (var item in varList)
            {
                var ms = new MemoryStream();
                var bw = new BinaryWriter(ms);
                item.Variable.ToBinaryStream(bw); // write .1
                var varParamBlob = new Brimeto.Types.TBlob(ms.ToArray());
                // The id sent is the variable's own Variable_Id, not VariableItem.Id; the clear
                // methods below send VariableItem.Id instead.
                var var1 = new Core.Variables.TVariable((byte)25, item.Variable.Variable_Id, varParamBlob);
                arrTV.Add(var1);
            }
            var request = new PtVarCommit_Request(arrTV);

            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            // Success logs one line per item with its current values, while failure logs a single
            // line with the request info.
            if (reqInfo.IsOk)
            {
                foreach (var item in varList)
                {
                    var str = " ";
                    WriteVariableToString(item.Variable, ref str);
                    Log(reqInfo + str);
                }
            }
            else
            {
                Log(reqInfo.ToString());
            }

            return reqInfo;
        }

        /// <summary>
        /// Same as PtVarCommit, but sent as a TVarCommit request.
        /// </summary>
        public IRequestInfo TVarCommit(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (deviceHandler == null)
                throw new Exception("Trying to call TVarCommit without valid/registered ImClient");

            var arrTV = new Types.TArray<Core.Variables.TVariable>();
            foreach (var item in varList)
            {
                var ms = new MemoryStream();
                var bw = new BinaryWriter(ms);
                item.Variable.ToBinaryStream(bw); // write .1
                var varParamBlob = new Brimeto.Types.TBlob(ms.ToArray());
                var var1 = new Core.Variables.TVariable((byte)25, item.Variable.Variable_Id, varParamBlob);
                arrTV.Add(var1);
            }
            var request = new TVarCommit_Request(arrTV);

            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            if (reqInfo.IsOk)
            {
                foreach (var item in varList)
                {
                    var str = " ";
                    WriteVariableToString(item.Variable, ref str);
                    Log(reqInfo + str);
                }
            }
            else
            {
                Log(reqInfo.ToString());
            }

            return reqInfo;
        }

        /// <summary>
        /// Sends only the item ids, taken from VariableItem.Id, in one PtVarClearCommit request; on
        /// success each id is logged on its own line.
        /// </summary>
        public IRequestInfo PtVarClearCommit(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (deviceHandler == null)
                throw new Exception("Trying to call PtVarClearCommit without valid/registered ImClient");

            var arrTV = new Types.TArray<Types.TU16>();
            foreach (var item in varList)
            {
                arrTV.Add(item.Id);
            }
            var request = new PtVarClearCommit_Request(arrTV);

            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            if (reqInfo.IsOk)
            {
                foreach (var item in varList)
                {
                    var str = " " + item.Id;
                    Log(reqInfo + str);
                }
            }
            else
            {
                Log(reqInfo.ToString());
            }

            return reqInfo;
        }

        /// <summary>
        /// Same id-only request shape as PtVarClearCommit, sent as PVarClear.
        /// </summary>
        public IRequestInfo PVarClear(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (deviceHandler == null)
                throw new Exception("Trying to call PVarClear without valid/registered ImClient");

            var arrTV = new Types.TArray<Types.TU16>();
            foreach (var item in varList)
            {
                arrTV.Add(item.Id);
            }
            var request = new PVarClear_Request(arrTV);

            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            if (reqInfo.IsOk)
            {
                foreach (var item in varList)
                {
                    var str = " " + item.Id;
                    Log(reqInfo + str);
                }
            }
            else
            {
                Log(reqInfo.ToString());
            }

            return reqInfo;
        }


        /// <summary>
        /// Serializes items exactly as the commit methods do and sends them in one PVarStore
        /// request.
        /// </summary>
        public IRequestInfo PVarStore(IXnpDeviceHandler deviceHandler, IEnumerable<VariableItem> varList)
        {
            if (deviceHandler == null)
                throw new Exception("Trying to call PVarStore without valid/registered ImClient");

            var arrTV = new Types.TArray<Core.Variables.TVariable>();
            foreach (var item in varList)
            {
                var ms = new MemoryStream();
                var bw = new BinaryWriter(ms);
                item.Variable.ToBinaryStream(bw); // write .1
                var varParamBlob = new Brimeto.Types.TBlob(ms.ToArray());
                var var1 = new Core.Variables.TVariable((byte)25, item.Variable.Variable_Id, varParamBlob);
                arrTV.Add(var1);
            }
            var request = new PVarStore_Request(arrTV);

            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            if (reqInfo.IsOk)
            {
                foreach (var item in varList)
                {
                    var str = " ";
                    WriteVariableToString(item.Variable, ref str);
                    Log(reqInfo + str);
                }
            }
            else
            {
                Log(reqInfo.ToString());
            }

            return reqInfo;
        }

        /// <summary>
        /// Unlike the other request methods, a null handler is logged and the method returns
        /// without throwing, leaving arrayOfId unchanged.
        /// </summary>
        public void PVarGetIdList(IXnpDeviceHandler deviceHandler, Types.TU16 category, ref Types.TArray<Types.TU16> arrayOfId)
        {
            if (deviceHandler == null)
            {
                // error
                Log("No valid/registered ImClient present for selected device.");
                return;
            }

            var request = new PVarGetIdList_Request(category);
            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            var response = responseData as PVarGetIdList_Response;
            if (reqInfo.IsOk)
            {
                foreach (var item in response.VariableIds)
                {
                    var str = " " + item;
                    Log(reqInfo + str);
                }
                // arrayOfId is replaced only on success; on failure the caller's array is kept.
                arrayOfId = (Types.TArray<Types.TU16>)response.VariableIds;
            }
            else
            {
                Log(reqInfo.ToString());
            }
        }

        /// <summary>
        /// TVar counterpart of PVarGetIdList, with the same null-handler and failure behavior.
        /// </summary>
        public void TVarGetIdList(IXnpDeviceHandler deviceHandler, Types.TU16 category, ref Types.TArray<Types.TU16> arrayOfId)
        {
            if (deviceHandler == null)
            {
                // error
                Log("No valid/registered ImClient present for selected device.");
                return;
            }

            var request = new TVarGetIdList_Request(category);
            IResponseData responseData;
            var reqInfo = deviceHandler.SendRequest<IResponseData>(request, out responseData);
            var response = responseData as TVarGetIdList_Response;
            if (reqInfo.IsOk)
            {
                foreach (var item in response.VariableIds)
                {
                    var str = " " + item;
                    Log(reqInfo + str);
                }
                arrayOfId = (Types.TArray<Types.TU16>)response.VariableIds;
            }
            else
            {
                Log(reqInfo.ToString());
            }
        }

        /// <summary>
        /// Appends "Name:value " for a writable property and skips read-only ones. Arrays print as
        /// their elements in braces, such as "Coeffs:{1 2 3 }", and a null value leaves just "Name:
        /// ".
        /// </summary>
        private void WritePropertyToString(object element, PropertyInfo prop, ref string str)
        {
            if (prop.CanWrite)
            {
                str = str + prop.Name + ":";
                var value = prop.GetValue(element, null);
                if (value != null && value.GetType().IsArray)
                {
                    var arr = value as Array;
                    str = str + "{";
                    foreach (var ob in arr)
                    {
                        str = str + ob.ToString() + " ";
                    }
                    str = str + "}";
                }
                else
                {
                    str = str + value + " ";
                }
            }
        }
        
        /// <summary>
        /// Prefixes the declaring type name of the first property from GetProperties, so the object
        /// needs at least one public property, then appends every writable property in that order.
        /// </summary>
        private void WriteVariableToString(object element, ref string str)
        {
            var vars = element.GetType().GetProperties();
            str = str + vars[0].DeclaringType.Name + " ";
            foreach (var prop in vars)
            {
                WritePropertyToString(element, prop, ref str);
            }
        }

        /// <summary>
        /// Does nothing when no handler is subscribed to LogMessage.
        /// </summary>
        private void Log(string logStr)
        {
            if (LogMessage != null)
            {
                LogMessage(this, new Message(logStr));
            }
        }

        // Help functions

        private string GetVariableDescription(Type variableType)
        {
            // Returns the description of the first DescriptionAttribute found on the type,
            // including inherited ones, or an empty string when there is none.
            string res = string.Empty;

            foreach (var attr in variableType.GetCustomAttributes(true).OfType<System.ComponentModel.DescriptionAttribute>())
            {
                res = attr.Description;
                break;
            }
            return res;
        }

        /// <summary>
        /// Raised synchronously on the calling thread with the log text for every request outcome.
        /// </summary>
        public event EventHandler<Message> LogMessage;
    }
}
