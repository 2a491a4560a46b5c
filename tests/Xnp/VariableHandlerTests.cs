/*
 * Tests drive a VariableHandler against an in-memory VariableDeviceHandler. Values are written
 * through the commit and store calls, then read back with the P or T get calls, listed by id and
 * cleared. xUnit builds a new class instance for each test, so every test starts with an empty
 * handler and device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Wrapper.Reflection;
using Stubs;
using Xunit;

namespace Brimeto.Tests.Xnp
{
    public class VariableHandlerTests
    {
        private readonly VariableHandler handler = new VariableHandler();
        private readonly VariableDeviceHandler device = new VariableDeviceHandler();

        /// <summary>
        /// Reads Var_AcentricZoomHysteresis from the P side when permanent is true, otherwise from
        /// the T side. It returns null when the call fails, which is how the tests see a cleared
        /// variable.
        /// </summary>
        private TD64 Get(bool permanent)
        {
            VariableType read = new Var_AcentricZoomHysteresis();
            var info = permanent ? handler.PVarGet(device, Var_AcentricZoomHysteresis.VariableId, ref read)
                : handler.TVarGet(device, Var_AcentricZoomHysteresis.VariableId, ref read);
            return info.IsOk ? ((Var_AcentricZoomHysteresis)read).Value : null;
        }

        /// <summary>
        /// Commit, store and clear all take an array of items, so a single variable is wrapped in a
        /// one-element array.
        /// </summary>
        private static VariableItem[] Item(double value)
        {
            return new[] { new VariableItem(new Var_AcentricZoomHysteresis(new TD64(value))) };
        }

        [Fact]
        public void VariablesAreWrittenReadListedAndClearedThroughTheDeviceHandler()
        {
            var found = new List<VariableItem>();
            handler.FindVariables(27, found);
            // With 27, only the known variables whose Func_InterfaceId is 27 are found, while 255
            // returns every known variable.
            Assert.Equal(DeviceSetupHelper.Variables.Values.Count(v => v.Func_InterfaceId == 27), found.Count);
            Assert.Contains(found, item => item.Id == Var_AcentricZoomHysteresis.VariableId && item.Name == "Var_AcentricZoomHysteresis");
            found.Clear();
            handler.FindVariables(255, found);
            Assert.Equal(DeviceSetupHelper.Variables.Count, found.Count);

            Assert.True(handler.PtVarCommit(device, Item(0.35)).IsOk);
            Assert.True(handler.TVarCommit(device, Item(0.4)).IsOk);
            // Reads back 0.35 on the P side and 0.4 on the T side, so the two sides keep separate
            // values.
            Assert.Equal(new TD64(0.35), Get(true));
            Assert.Equal(new TD64(0.4), Get(false));
            Assert.True(handler.PVarStore(device, Item(0.45)).IsOk);
            Assert.Equal(new TD64(0.45), Get(true));

            var ids = new TArray<TU16>();
            handler.PVarGetIdList(device, 16, ref ids);
            Assert.Equal(new TArray<TU16> { Var_AcentricZoomHysteresis.VariableId }, ids);
            ids = new TArray<TU16>();
            handler.TVarGetIdList(device, 16, ref ids);
            Assert.Single(ids);
            Assert.True(handler.PtVarCommit(device, new[] { new VariableItem(new Var_GammaCorrectionMc(new TArray<DataRegisterPair>())) }).IsOk);
            ids = new TArray<TU16>();
            // With filter 1, only the gamma variable is listed, not the hysteresis one.
            handler.PVarGetIdList(device, 1, ref ids);
            Assert.Equal(new TArray<TU16> { Var_GammaCorrectionMc.VariableId }, ids);

            Assert.True(handler.PVarClear(device, Item(0)).IsOk);
            // PVarClear empties only the P side; the T value 0.4 is still there until
            // PtVarClearCommit.
            Assert.Null(Get(true));
            Assert.Equal(new TD64(0.4), Get(false));
            Assert.True(handler.PtVarCommit(device, Item(0.1)).IsOk);
            Assert.True(handler.PtVarClearCommit(device, Item(0)).IsOk);
            Assert.Null(Get(false));
        }

        [Fact]
        public void AnUnknownIdFailsAndLeavesTheVariableAsItWas()
        {
            var log = new List<string>();
            handler.LogMessage += (sender, message) => log.Add(message.Text);
            VariableType read = new Var_AcentricZoomHysteresis(new TD64(0.3));

            // Nothing has been written on this fresh handler, so the get fails, leaves read at 0.3
            // and logs exactly one message.
            var info = handler.PVarGet(device, Var_AcentricZoomHysteresis.VariableId, ref read);

            Assert.False(info.IsOk);
            Assert.Equal(new TD64(0.3), ((Var_AcentricZoomHysteresis)read).Value);
            Assert.Contains("UnknownVariableId", log.Single());
        }

        [Fact]
        public void AVariableThatFailsToDecodeIsReported()
        {
            handler.PtVarCommit(device, Item(0.35));
            VariableType read = new Var_WhiteBalanceParams();

            // Decoding a stored TD64 as Var_WhiteBalanceParams runs out of bytes; the exception is
            // not caught, and read.Parsed is set to Error.
            Assert.Throws<EndOfStreamException>(() => handler.PVarGet(device, Var_AcentricZoomHysteresis.VariableId, ref read));
            Assert.Equal(ParsedStatus.Error, read.Parsed);
        }

        [Fact]
        public void PVarStoreWithoutADeviceHandlerNamesItself()
        {
            // A null device handler makes PVarStore throw a plain Exception whose message names
            // the method.
            var ex = Assert.Throws<Exception>(() => handler.PVarStore(null, Item(0.1)));
            Assert.Contains("PVarStore", ex.Message);
        }
    }
}
