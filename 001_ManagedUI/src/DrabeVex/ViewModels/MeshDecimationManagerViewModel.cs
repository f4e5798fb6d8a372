/*
 * Declares the two enums the decimation view model exposes: how a result is produced and what kind
 * of selection is used.
 */
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
    public partial class MeshDecimationManagerViewModel
    {
        #region Public Types

        /// <summary>
        /// ResultMethod
        /// </summary>
        public enum ResultMethod // (MeshExplodeMeshManager::ResultMethod)
        {
            Copy, // MeshExplodeMeshManager::Copy
            Modify, // MeshExplodeMeshManager::Modify
            
        }

        /// <summary>
        /// SelectionType
        /// </summary>
        public enum SelectionType // (MeshExplodeMeshManager::SelectionType)
        {
            /// <summary>
            /// Mesh and Facets take the implicit values 0 and 1, which is what a cast from a native
            /// value in EditableEnumViewModel maps onto.
            /// </summary>
            Mesh, // MeshExplodeMeshManager::Mesh
            Facets, // MeshExplodeMeshManager::Facets
            
        }

        #endregion
    }
}
