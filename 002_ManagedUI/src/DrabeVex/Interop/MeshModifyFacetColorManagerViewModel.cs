/*
 * Holds the parts of a facet-color dialog on top of the dialog base: an operation-type editor, an
 * editable string, a modal content stack, and select-mesh and select-color commands. Every
 * property uses one pattern: a private setter stores the value, raises PropertyChanged and then
 * disposes the replaced object. A non-null assignment also registers the setter with the base, so
 * teardown can later pass null through it. Child view models register through the typed
 * property-destroyer methods and commands through the command destroyer. The nested editor works
 * on the OperationType enum declared at the end.
 */
namespace DrabeVex.Interop
{
 using ManagedUI.Interop;
 using System;
 using System.ComponentModel;
 using System.Runtime.ExceptionServices;
 using System.Runtime.InteropServices;
 using System.Windows.Input;

 public class MeshModifyFacetColorManagerViewModel : DialogViewModelBase4
 {
  /// <summary>
  /// Set on the first Dispose(true).
  /// </summary>
  private bool m_IsDisposed;
  
  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   if (!disposing)
    try
    {
    }
    finally
    {
     base.Dispose(false);
    }
   else
   {
    try
    {
     // The return still runs the finally, so a repeated Dispose(true) reaches base.Dispose(true)
     // again; the flag only keeps the try part from running twice.
     if (m_IsDisposed)
      return;
     m_IsDisposed = true;
    }
    finally
    {
     base.Dispose(true);
    }
   }
  }

  private MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel m_OperationTypeAs;
  
  public MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel OperationTypeAs
  {
   get
   {
    return m_OperationTypeAs;
   }
   private set
   {
    // Registered as a property destroyer because the setter's parameter type is not ICommand.
    // Teardown calls it with null, which disposes the held editor.
    if (value != null)
     RegisterPropertyDestroyer(viewModel => OperationTypeAs = viewModel);
    MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel editableOperationTypeViewModel = m_OperationTypeAs;
    if (editableOperationTypeViewModel != value)
    {
     MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel typeViewModel = editableOperationTypeViewModel;
     m_OperationTypeAs = value;
     RaisePropertyChanged("OperationTypeAs");
     // The old child's type exposes Dispose directly, so no IDisposable cast is needed, unlike the
     // command setters.
     if (typeViewModel != null)
      typeViewModel.Dispose();
    }
    GC.KeepAlive(this);
   }
  }

  private EditableStringViewModel m_SelectionTarget;
  
  public EditableStringViewModel SelectionTarget
  {
   get
   {
    return m_SelectionTarget;
   }
   private set
   {
    if (value != null)
     RegisterPropertyDestroyer2(target => SelectionTarget = target);
    EditableStringViewModel selectionTarget1 = m_SelectionTarget;
    if (selectionTarget1 != value)
    {
     EditableStringViewModel editableStringViewModel = selectionTarget1;
     m_SelectionTarget = value;
     RaisePropertyChanged("SelectionTarget");
     if (editableStringViewModel != null)
      editableStringViewModel.Dispose();
    }
    GC.KeepAlive(this);
   }
  }

  private ModalContentBaseViewModelStack m_ModalContentStack;
  
  public ModalContentBaseViewModelStack ModalContentStack
  {
   get
   {
    return m_ModalContentStack;
   }
   private set
   {
    if (value != null)
     RegisterPropertyDestroyer3(stack => ModalContentStack = stack);
    ModalContentBaseViewModelStack modelContentStack1 = m_ModalContentStack;
    if (modelContentStack1 != value)
    {
     ModalContentBaseViewModelStack contentBaseViewModelStack = modelContentStack1;
     m_ModalContentStack = value;
     RaisePropertyChanged("ModalContentStack");
     if (contentBaseViewModelStack != null)
      contentBaseViewModelStack.Dispose();
    }
    GC.KeepAlive(this);
   }
  }

  private ICommand m_SelectMeshCommand;
  
  [DisplayName("SelectMesh")]
  public ICommand SelectMeshCommand
  {
   get
   {
    return m_SelectMeshCommand;
   }
   private set
   {
    if (value != null)
     RegisterCommandDestroyer(newCommand => SelectMeshCommand = newCommand);
    ICommand selectMeshCommand = m_SelectMeshCommand;
    if (selectMeshCommand != value)
    {
     ICommand command = selectMeshCommand;
     m_SelectMeshCommand = value;
     RaisePropertyChanged("SelectMeshCommand");
     IDisposable disposable = (IDisposable) (command as IDisposable);
     if (disposable != null)
      disposable.Dispose();
    }
    GC.KeepAlive(this);
   }
  }

  private ICommand m_SelectColorCommand;
  
  [DisplayName("SelectColor")]
  public ICommand SelectColorCommand
  {
   get
   {
    return m_SelectColorCommand;
   }
   private set
   {
    if (value != null)
     RegisterCommandDestroyer(newCommand => SelectColorCommand = newCommand);
    ICommand selectColorCommand = m_SelectColorCommand;
    if (selectColorCommand != value)
    {
     ICommand command = selectColorCommand;
     m_SelectColorCommand = value;
     RaisePropertyChanged("SelectColorCommand");
     IDisposable disposable = (IDisposable) (command as IDisposable);
     if (disposable != null)
      disposable.Dispose();
    }
    GC.KeepAlive(this);
   }
  }

  /// <summary>
  /// Editor whose Value is the OperationType enum. Its Dispose marks itself and then lets the base
  /// chain release commands and native handles.
  /// </summary>
  public class EditableOperationTypeViewModel : AssignValueViewModel2
  {
   private bool m_IsDisposed;
   
   [HandleProcessCorruptedStateExceptions]
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
    if (!disposing)
     try
     {
     }
     finally
     {
      base.Dispose(false);
     }
    else
    {
     try
     {
      // Marking sits in try so the base teardown in finally runs even if marking throws.
      MarkDisposed();
     }
     finally
     {
      base.Dispose(true);
     }
    }
   }
   
   private void MarkDisposed()
   {
    if (m_IsDisposed)
     return;
    m_IsDisposed = true;
   }
  }

  /// <summary>
  /// AssignValueViewModel2 parses these by name: "SetColor" gives 0 and "RemoveColor" gives 1.
  /// </summary>
  public enum OperationType
  {
   SetColor = 0,
   RemoveColor = 1,
  }
 }
}
