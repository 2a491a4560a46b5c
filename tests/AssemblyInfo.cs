using Xunit;

// The tests share the console, the serial port statics and the stand-in processes: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
