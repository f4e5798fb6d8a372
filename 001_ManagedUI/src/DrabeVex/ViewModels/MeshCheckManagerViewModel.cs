/*
 * Binds the mesh check dialog's settings and picker actions to a native IMeshCheckManager, on top
 * of the OK, Apply, Cancel and Help commands it inherits. The constructor wraps six native fields
 * in editable view models, each built from a pointer to its field: one color, four booleans and
 * one integer level. It also creates two commands that call SelectColor and SelectLevel through
 * RawNativeModel when run. Each property gets a registered destroyer that nulls it, raises
 * PropertyChanged and disposes the old value, after which its public getter returns null. Dispose
 * marks this level and forwards to the base class in a finally block.
 */
namespace DrabeVex.ViewModels
{
   using System.ComponentModel;
   using System.Windows.Input;
   using ManagedUI.Interop;
   using CNCSoftware.Mvvm;
   using System;
   using System.Runtime.ExceptionServices;
   using System.Runtime.InteropServices;
   using QuameFen.MVVM;

   /// <summary>
   /// View model for the mesh check manager.
   /// </summary>
   public class MeshCheckManagerViewModel : DialogCommandsViewModel3
   {
      #region ColorEditor bound property changed notification support
      /// <summary>
      /// Editor over the native ResultColor field; null once DestroyResultColorProperty has run.
      /// </summary>
      private EditableColorViewModel m_ResultColor;
      private void DestroyResultColorProperty() {
         m_InPropertyDestroyer = true;
         // The editor types expose Dispose directly, so unlike the command destroyers no
         // IDisposable cast is needed; the null check covers a destroyer that finds the field
         // already cleared.
         var oldValue = m_ResultColor;
         m_ResultColor = null;
         // Notice goes out before the old editor is disposed, so a view that rereads ResultColor
         // gets null rather than a disposed editor.
         RaisePropertyChanged("ResultColor");
         if (oldValue != null)
            oldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      #region BoolEditor bound property changed notification support
      private EditableBoolViewModel m_DeleteProblemFacets;
      /// <summary>
      /// Same teardown as DestroyResultColorProperty, for DeleteProblemFacets.
      /// </summary>
      private void DestroyDeleteProblemFacetsProperty() {
         m_InPropertyDestroyer = true;
         var oldValue = m_DeleteProblemFacets;
         m_DeleteProblemFacets = null;
         RaisePropertyChanged("DeleteProblemFacets");
         if (oldValue != null)
            oldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      #region BoolEditor bound property changed notification support
      private EditableBoolViewModel m_SaveGeometry;
      /// <summary>
      /// Same teardown as DestroyResultColorProperty, for SaveGeometry.
      /// </summary>
      private void DestroySaveGeometryProperty() {
         m_InPropertyDestroyer = true;
         var oldValue = m_SaveGeometry;
         m_SaveGeometry = null;
         RaisePropertyChanged("SaveGeometry");
         if (oldValue != null)
            oldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      #region BoolEditor bound property changed notification support
      private EditableBoolViewModel m_UseColor;
      /// <summary>
      /// Same teardown as DestroyResultColorProperty, for UseColor.
      /// </summary>
      private void DestroyUseColorProperty() {
         m_InPropertyDestroyer = true;
         var oldValue = m_UseColor;
         m_UseColor = null;
         RaisePropertyChanged("UseColor");
         if (oldValue != null)
            oldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      #region BoolEditor bound property changed notification support
      private EditableBoolViewModel m_UseLevel;
      /// <summary>
      /// Same teardown as DestroyResultColorProperty, for UseLevel.
      /// </summary>
      private void DestroyUseLevelProperty() {
         m_InPropertyDestroyer = true;
         var oldValue = m_UseLevel;
         m_UseLevel = null;
         RaisePropertyChanged("UseLevel");
         if (oldValue != null)
            oldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      #region IntegerBox bound property changed notification support
      private EditableIntViewModel m_Level;
      /// <summary>
      /// Same teardown for the integer Level editor.
      /// </summary>
      private void DestroyLevelProperty() {
         m_InPropertyDestroyer = true;
         var oldValue = m_Level;
         m_Level = null;
         RaisePropertyChanged("Level");
         if (oldValue != null)
            oldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      #region ICommand bound property changed notification support
      private ICommand m_SelectColorCommand;
      [DisplayName("SelectColorCommand")]
      public ICommand SelectColorCommand { get { return m_SelectColorCommand; } }
      /// <summary>
      /// Commands are typed as ICommand, which need not be disposable, so this destroyer disposes
      /// only through an IDisposable cast.
      /// </summary>
      private void DestroySelectColorCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand oldValue = m_SelectColorCommand;
         m_SelectColorCommand = null;
         RaisePropertyChanged("SelectColorCommand");
         IDisposable disposableOldValue = oldValue as IDisposable;
         if (disposableOldValue != null)
            disposableOldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      #region ICommand bound property changed notification support
      private ICommand m_SelectLevelCommand;
      [DisplayName("SelectLevelCommand")]
      public ICommand SelectLevelCommand { get { return m_SelectLevelCommand; } }
      /// <summary>
      /// Same command teardown, for SelectLevelCommand.
      /// </summary>
      private void DestroySelectLevelCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand oldValue = m_SelectLevelCommand;
         m_SelectLevelCommand = null;
         RaisePropertyChanged("SelectLevelCommand");
         IDisposable disposableOldValue = oldValue as IDisposable;
         if (disposableOldValue != null)
            disposableOldValue.Dispose();
         GC.KeepAlive(this);
      }
      #endregion
      /// <summary>
      /// Separate from the base class's own private flag; each level records its own disposal.
      /// </summary>
      private Boolean m_IsDisposed;

      /// <summary>
      /// The base constructor runs first, so the four dialog-command destroyers are registered
      /// before the six editor and two command destroyers added here.
      /// </summary>
      public unsafe MeshCheckManagerViewModel(IMeshCheckManager* nativeModel) : base(nativeModel)
      {
         // &nativeModel->ResultColor is the address of a field inside the native object, so each
         // editor points into that object's memory; the editors use the constructor argument
         // directly, while the commands below go through RawNativeModel when they run.
         m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
         RegisterPropertyDestroyer(DestroyResultColorProperty);
         m_DeleteProblemFacets = new EditableBoolViewModel(&nativeModel->DeleteProblemFacets);
         RegisterPropertyDestroyer(DestroyDeleteProblemFacetsProperty);
         m_SaveGeometry = new EditableBoolViewModel(&nativeModel->SaveGeometry);
         RegisterPropertyDestroyer(DestroySaveGeometryProperty);
         m_UseColor = new EditableBoolViewModel(&nativeModel->UseColor);
         RegisterPropertyDestroyer(DestroyUseColorProperty);
         m_UseLevel = new EditableBoolViewModel(&nativeModel->UseLevel);
         RegisterPropertyDestroyer(DestroyUseLevelProperty);
         m_Level = new EditableIntViewModel(&nativeModel->Level);
         RegisterPropertyDestroyer(DestroyLevelProperty);
         // The lambda looks up RawNativeModel at execution time, not at construction.
         m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
         RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
         m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
         RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
      }

      /// <summary>
      /// Returns null after teardown; views learn of that through the PropertyChanged notice the
      /// destroyer raises.
      /// </summary>
      public EditableColorViewModel ResultColor { get { return m_ResultColor; } }

      public EditableBoolViewModel DeleteProblemFacets { get { return m_DeleteProblemFacets; } }

      public EditableBoolViewModel SaveGeometry { get { return m_SaveGeometry; } }

      public EditableBoolViewModel UseColor { get { return m_UseColor; } }

      public EditableBoolViewModel UseLevel { get { return m_UseLevel; } }

      /// <summary>
      /// Integer editor over the native Level field; the only non-boolean, non-color editor here.
      /// </summary>
      public EditableIntViewModel Level { get { return m_Level; } }

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
      {
         if (disposing)
         {
            // Only flags this level; base.Dispose(true) in finally still runs the registered
            // destroyers' teardown path in the base even if this step throws.
            try
            {
               if (!m_IsDisposed)
               {
                  m_IsDisposed = true;
               }
            }
            finally
            {
               base.Dispose(true);
            }
         }
         else
         {
            // Finalizer path: nothing is released here, and only base.Dispose(false) is called.
            try
            {
            }
            finally
            {
               base.Dispose(false);
            }
         }
      }
   }
}
