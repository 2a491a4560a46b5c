// Example of the instrument protocol library against the stand-ins on 127.0.0.1: finds an
// instrument, prints the protocol catalogue counts, writes a variable and reads it back.
using System;
using System.Linq;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using Stubs;

public static class Program
{
    public static int Main()
    {
        // Without the setting, the example starts its own instrument stand-in on 127.0.0.1:19900;
        // with it, it searches the stand-in already answering there (stubs/SsdpInstrument).
        SsdpInstrument instrument = null;
        if (Environment.GetEnvironmentVariable("BRIMETO_SSDP_ADDRESS") == null)
        {
            Environment.SetEnvironmentVariable("BRIMETO_SSDP_ADDRESS", "127.0.0.1:19900");
            instrument = new SsdpInstrument(AdapterHelper.SsdpEndPoint, "SX-Example", 5000);
        }
        var ssdp = AdapterHelper.SsdpEndPoint;
        // A non-loopback setting ends the run with exit code 1 before any search is made.
        if (!AdapterHelper.LoopbackOnly)
        {
            Console.WriteLine("BRIMETO_SSDP_ADDRESS must name a loopback address.");
            return 1;
        }

        bool found = new InstrumentFinderHelper().WaitForInstrumentDiscover(ssdp.Address, 5000, 5000);
        if (instrument != null)
            instrument.Dispose();
        Console.WriteLine("Instrument {0}:5000 found: {1}", ssdp.Address, found);

        // Only counts are printed; the catalogue itself is kept by DeviceSetupHelper.
        Console.WriteLine("Protocol assemblies: " + string.Join(", ", DeviceSetupHelper.LoadedAssemblies.Select(a => a.GetName().Name)));
        Console.WriteLine("Catalogue: {0} requests, {1} responses, {2} device events, {3} client events, {4} variables, {5} value types",
            DeviceSetupHelper.RequestFunctions.Count, DeviceSetupHelper.ResponseFunctions.Count, DeviceSetupHelper.DeviceEventFunctions.Count,
            DeviceSetupHelper.ClientEventFunctions.Count, DeviceSetupHelper.Variables.Count, DeviceSetupHelper.ValueTypes.Count);

        var handler = new VariableHandler();
        handler.LogMessage += (sender, message) => Console.WriteLine("  VariableHandler:" + message.Text);
        var device = new VariableDeviceHandler();
        // 0.35 is the value written, and printing it again on the read-back line shows whether the
        // round trip kept it.
        var written = new Var_AcentricZoomHysteresis(new TD64(0.35));
        handler.PtVarCommit(device, new[] { new VariableItem(written) });
        // A fresh instance is passed by ref, and the read-back value is taken from read after the
        // call, which PVarGet may replace.
        VariableType read = new Var_AcentricZoomHysteresis();
        var info = handler.PVarGet(device, written.Variable_Id, ref read);
        Console.WriteLine("Variable {0} written {1}, read back {2} ({3})", written.GetType().Name, written.Value, ((Var_AcentricZoomHysteresis)read).Value, info.Dump());
        // The exit code is 0 only when the instrument was found and the read reported IsOk; any
        // other outcome gives 1.
        return found && info.IsOk ? 0 : 1;
    }
}
