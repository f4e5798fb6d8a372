// Stand-in for the host's libraries whose namespaces the parts import but whose types they call
// none of. A namespace of a referenced assembly exists only through a type in it, so each holds
// one empty marker.
namespace CNCSoftware.MVVM { internal static class Imported { } }
namespace CNCSoftware.Mvvm { internal static class Imported { } }
namespace QuameFen { internal static class Imported { } }
namespace UserControls { internal static class Imported { } }
namespace _MCADMarkedClasses { internal static class Imported { } }
namespace MCCoreBase.ViewModels.Entity { internal static class Imported { } }
namespace ZalvoBex.ViewModels { internal static class Imported { } }
