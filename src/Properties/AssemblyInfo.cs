using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("GrassTrack")]
[assembly: AssemblyDescription("Pasture cover readings from a GrassMaster meter")]
[assembly: AssemblyProduct("GrassTrack")]
[assembly: ComVisible(false)]

// Program.Main names its single-instance mutex after this GUID.
[assembly: Guid("5f0c9d7e-2b8a-4c61-9e3d-7a4b1c2d8e60")]

[assembly: AssemblyVersion("1.0.17.0")]
[assembly: AssemblyFileVersion("1.0.17.0")]
[assembly: InternalsVisibleTo("GrassTrack.Tests")]
