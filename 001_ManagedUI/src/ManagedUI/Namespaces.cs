// The part's own namespaces that its files import but whose types none of them use yet. A
// namespace exists only through a type in it, so each holds one empty marker.
namespace ManagedUI.Collections { internal static class Imported { } }
namespace ManagedUI.Common { internal static class Imported { } }
namespace ManagedUI.Converters { internal static class Imported { } }
namespace ManagedUI.Data { internal static class Imported { } }
namespace ManagedUI.ViewModels { internal static class Imported { } }
