// Stand-in for libraries that the code names only in using lines: each namespace, kept in the assembly by one empty internal type.

// Google protobuf-csharp-port.
namespace Google.ProtocolBuffers { internal static class Placeholder { } }
namespace Google.ProtocolBuffers.Collections { internal static class Placeholder { } }

// PlayMaker.
namespace HutongGames.PlayMaker { internal static class Placeholder { } }

// SabreCSG.
namespace Sabresaurus.SabreCSG { internal static class Placeholder { } }

// voxeloid .vmd importer.
namespace voxeloid.vmd { internal static class Placeholder { } }

