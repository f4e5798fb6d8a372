// The part's own namespaces that DrabeVexWrappers.cs and MeshSmoothAreaManagerViewModel.cs import
// and whose types no file uses yet.
namespace ManagedUI.Collections { }
namespace ManagedUI.Common { }
namespace ManagedUI.Converters { }
namespace ManagedUI.Data { }
namespace ManagedUI.Interop.Input { }
namespace ManagedUI.ViewModels { }
