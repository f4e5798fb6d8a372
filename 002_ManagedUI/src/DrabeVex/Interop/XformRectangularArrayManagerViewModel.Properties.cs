/*
 * Exposes the rectangular-array view model's bindable state: nine commands, twelve editable value
 * view models and two direction settings kept in the native model. Every command and
 * editable-value setter follows one pattern: a non-null value first registers a destroyer lambda
 * with the base class, then, if the reference changed, the setter stores it, raises
 * PropertyChanged and disposes the old value. When the base class disposes, it calls those
 * destroyers with null, which runs through the same setters, so each held object is released and
 * listeners see the property become null. The two direction properties instead read and write
 * integers through RawNativeModel. The two string-taking handlers parse a name into
 * TranslateDirection before assigning it.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

using DrabeVex.Interop;
using ManagedUI.Interop;

namespace DrabeVex.Interop
{	
	public partial class XformRectangularArrayManagerViewModel
    {
        /// Controll Command.
        [DisplayName("Reselect")]
        public ICommand ReselectCommand
        {
            // Returns the stored command as is: null before the first assignment, and null again
            // once disposal has run the destroyers.
            get
            {
                return m_ReselectCommand;
            }
            // Private, so only this class, including the destroyer lambda it registers, can
            // replace the command.
            private set
            {
                // Registration comes before the equality test, so even re-assigning the same
                // command adds another entry to the multicast destroyer. When disposal invokes it
                // with null, the first call clears the field, and the later calls find it already
                // null and skip.
                if(value != null)
                    RegisterCommandDestroyer(x => ReselectCommand = x);

				// Reference comparison. Assigning null while a command is held takes this branch
				// and releases that command.
				if (m_ReselectCommand != value) {
					var oldValue = m_ReselectCommand;
					m_ReselectCommand = value;
					// Raised before the old command is disposed, so bindings move off it while it
					// still works. A command that doesn't implement IDisposable is simply dropped.
					RaisePropertyChanged("ReselectCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }
        /// Controll Command.
        [DisplayName("SetDirection1Direction")]
        public ICommand SetDirection1DirectionCommand
        {
            get
            {
                return m_SetDirection1DirectionCommand;
            }
            private set
            {
                // Passing null, as the destroyer does, skips registration, so running the
                // destroyers doesn't add new ones.
                if(value != null)
                    RegisterCommandDestroyer(x => SetDirection1DirectionCommand = x);

				if (m_SetDirection1DirectionCommand != value) {
					var oldValue = m_SetDirection1DirectionCommand;
					m_SetDirection1DirectionCommand = value;
					// The string must match the property name exactly, or bound controls keep
					// showing the old command.
					RaisePropertyChanged("SetDirection1DirectionCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }
        /// Controll Command.
        [DisplayName("SetDirection2Direction")]
        public ICommand SetDirection2DirectionCommand
        {
            get
            {
                return m_SetDirection2DirectionCommand;
            }
            private set
            {
                // Same registration as the other commands: it goes into the single multicast
                // delegate held by the base class.
                if(value != null)
                    RegisterCommandDestroyer(x => SetDirection2DirectionCommand = x);

				if (m_SetDirection2DirectionCommand != value) {
					var oldValue = m_SetDirection2DirectionCommand;
					m_SetDirection2DirectionCommand = value;
					RaisePropertyChanged("SetDirection2DirectionCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }
        /// Controll Command.
        [DisplayName("Remove")]
        public ICommand RemoveCommand
        {
            get
            {
                return m_RemoveCommand;
            }
            private set
            {
                if(value != null)
                    RegisterCommandDestroyer(x => RemoveCommand = x);

				if (m_RemoveCommand != value) {
					// The old reference is captured before the overwrite so it can still be
					// disposed after the notification.
					var oldValue = m_RemoveCommand;
					m_RemoveCommand = value;
					RaisePropertyChanged("RemoveCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }
        /// Controll Command.
        [DisplayName("Reset")]
        public ICommand ResetCommand
        {
            get
            {
                return m_ResetCommand;
            }
            private set
            {
                if(value != null)
                    RegisterCommandDestroyer(x => ResetCommand = x);

				// The same value assigned twice raises no notification and disposes nothing, but
				// it still registered a destroyer above.
				if (m_ResetCommand != value) {
					var oldValue = m_ResetCommand;
					m_ResetCommand = value;
					RaisePropertyChanged("ResetCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }
        /// Controll Command.
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
            private set
            {
                if(value != null)
                    RegisterCommandDestroyer(x => PreviewCommand = x);

				// Unequal references always notify, even if both commands would behave alike.
				if (m_PreviewCommand != value) {
					var oldValue = m_PreviewCommand;
					m_PreviewCommand = value;
					RaisePropertyChanged("PreviewCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }
        /// Controll Command.
        [DisplayName("Fit")]
        public ICommand FitCommand
        {
            get
            {
                return m_FitCommand;
            }
            private set
            {
                if(value != null)
                    RegisterCommandDestroyer(x => FitCommand = x);

				// A non-null command replacing another non-null one disposes the previous one
				// here, not at view-model disposal.
				if (m_FitCommand != value) {
					var oldValue = m_FitCommand;
					m_FitCommand = value;
					RaisePropertyChanged("FitCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }
        /// Controll Command.
        [DisplayName("SelectColor")]
        public ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
            private set
            {
                if(value != null)
                    RegisterCommandDestroyer(x => SelectColorCommand = x);

				// A null-to-null assignment, such as a second destroyer call, ends here without
				// raising PropertyChanged.
				if (m_SelectColorCommand != value) {
					var oldValue = m_SelectColorCommand;
					m_SelectColorCommand = value;
					RaisePropertyChanged("SelectColorCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }
        /// Controll Command.
        [DisplayName("SelectLevel")]
        public ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            }
            private set
            {
                if(value != null)
                    RegisterCommandDestroyer(x => SelectLevelCommand = x);

				// Last command in the chain; disposal clears all the commands through one invoke
				// of that chain.
				if (m_SelectLevelCommand != value) {
					var oldValue = m_SelectLevelCommand;
					m_SelectLevelCommand = value;
					RaisePropertyChanged("SelectLevelCommand");
					(oldValue as IDisposable)?.Dispose();
				}
            }
        }

        //		Tool Property.

        /// Controll Property.
        public EditableBoolViewModel EnableReset
        {
            // Has no side effects; returns null until a value is assigned.
            get { return m_EnableReset; }
            private set 
            {
                // Besides keeping duplicates out, skipping null stops the destroyer call from
                // adding to m_PropertyDestroyers while DestroyAllPropertyViewModels is iterating
                // it. That would make the foreach throw.
                if(value != null)
                    RegisterBoolDestroyer(x => EnableReset = x);
                
				if (m_EnableReset != value) {
					var oldValue = m_EnableReset;
					m_EnableReset = value;
					RaisePropertyChanged("EnableReset");
					// Unlike the command setters, this calls Dispose on the declared type
					// directly, with no IDisposable cast. A null old value is skipped by the
					// null-conditional call.
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableIntViewModel Direction1Instances
        {
            get { return m_Direction1Instances; }
            private set 
            {
                // Goes through RegisterIntDestroyer, so the lambda is stored as an
                // Action<EditableIntViewModel> and later invoked with null through DynamicInvoke.
                if(value != null)
                    RegisterIntDestroyer(x => Direction1Instances = x);
                
				if (m_Direction1Instances != value) {
					var oldValue = m_Direction1Instances;
					m_Direction1Instances = value;
					RaisePropertyChanged("Direction1Instances");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableDoubleViewModel Direction1Distance
        {
            get { return m_Direction1Distance; }
            private set 
            {
                // Distance values use the double destroyer list entry. It is the same list as the
                // bool and int entries, just a different delegate type.
                if(value != null)
                    RegisterDoubleDestroyer(x => Direction1Distance = x);
                
				if (m_Direction1Distance != value) {
					var oldValue = m_Direction1Distance;
					m_Direction1Distance = value;
					RaisePropertyChanged("Direction1Distance");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableDoubleViewModel Direction1Angle
        {
            get { return m_Direction1Angle; }
            private set 
            {
                // Angle uses the same double registration as distance.
                if(value != null)
                    RegisterDoubleDestroyer(x => Direction1Angle = x);
                
				if (m_Direction1Angle != value) {
					var oldValue = m_Direction1Angle;
					m_Direction1Angle = value;
					RaisePropertyChanged("Direction1Angle");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableIntViewModel Direction2Instances
        {
            get { return m_Direction2Instances; }
            private set 
            {
                if(value != null)
                    RegisterIntDestroyer(x => Direction2Instances = x);
                
				// Replacing the instance-count view model disposes the previous one after
				// listeners are told of the change.
				if (m_Direction2Instances != value) {
					var oldValue = m_Direction2Instances;
					m_Direction2Instances = value;
					RaisePropertyChanged("Direction2Instances");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableDoubleViewModel Direction2Distance
        {
            get { return m_Direction2Distance; }
            private set 
            {
                if(value != null)
                    RegisterDoubleDestroyer(x => Direction2Distance = x);
                
				// The same pattern is used for the second direction. Each direction's three values
				// are independent objects with their own destroyers.
				if (m_Direction2Distance != value) {
					var oldValue = m_Direction2Distance;
					m_Direction2Distance = value;
					RaisePropertyChanged("Direction2Distance");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableDoubleViewModel Direction2Angle
        {
            get { return m_Direction2Angle; }
            private set 
            {
                if(value != null)
                    RegisterDoubleDestroyer(x => Direction2Angle = x);
                
				if (m_Direction2Angle != value) {
					var oldValue = m_Direction2Angle;
					m_Direction2Angle = value;
					RaisePropertyChanged("Direction2Angle");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableBoolViewModel AutoPreview
        {
            get { return m_AutoPreview; }
            private set 
            {
                // AutoPreview registers through the bool destroyer, like EnableReset.
                if(value != null)
                    RegisterBoolDestroyer(x => AutoPreview = x);
                
				if (m_AutoPreview != value) {
					var oldValue = m_AutoPreview;
					m_AutoPreview = value;
					RaisePropertyChanged("AutoPreview");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableBoolViewModel UseNewAttributeLevel
        {
            get { return m_UseNewAttributeLevel; }
            private set 
            {
                if(value != null)
                    RegisterBoolDestroyer(x => UseNewAttributeLevel = x);
                
				// Reference comparison only: two distinct view models holding the same bool value
				// still count as a change.
				if (m_UseNewAttributeLevel != value) {
					var oldValue = m_UseNewAttributeLevel;
					m_UseNewAttributeLevel = value;
					RaisePropertyChanged("UseNewAttributeLevel");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableBoolViewModel UseNewAttributeColor
        {
            get { return m_UseNewAttributeColor; }
            private set 
            {
                if(value != null)
                    RegisterBoolDestroyer(x => UseNewAttributeColor = x);
                
				if (m_UseNewAttributeColor != value) {
					var oldValue = m_UseNewAttributeColor;
					m_UseNewAttributeColor = value;
					RaisePropertyChanged("UseNewAttributeColor");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableIntViewModel Level
        {
            get { return m_Level; }
            private set 
            {
                if(value != null)
                    RegisterIntDestroyer(x => Level = x);
                
				// Level is an int view model, so its destroyer is an Action<EditableIntViewModel>.
				if (m_Level != value) {
					var oldValue = m_Level;
					m_Level = value;
					RaisePropertyChanged("Level");
					oldValue?.Dispose();
				}
            }
        }
        /// Controll Property.
        public EditableBoolViewModel SeparateByLevel
        {
            get { return m_SeparateByLevel; }
            private set 
            {
                if(value != null)
                    RegisterBoolDestroyer(x => SeparateByLevel = x);
                
				// The last editable property. Each destroyer registered for it sets it to null at
				// disposal, in registration order.
				if (m_SeparateByLevel != value) {
					var oldValue = m_SeparateByLevel;
					m_SeparateByLevel = value;
					RaisePropertyChanged("SeparateByLevel");
					oldValue?.Dispose();
				}
            }
        }
		
		//		Enums

        /// <summary>
        /// Auto Generated TranslateDirection Enum-Type.
        /// </summary>
        public enum TranslateDirection : int
        {
            /// <summary>
            /// These integers are what gets stored in the native model; for example, BothSides is
            /// written as 2.
            /// </summary>
            DefinedSide = 0,
            OppositeSide = 1,
            BothSides = 2
        }

        /// <summary>
        /// Enum.Parse matches names case-sensitively: "OppositeSide" becomes 1 and is assigned to
        /// Direction1Direction. An unknown name throws ArgumentException, null throws
        /// ArgumentNullException, and a numeric string such as "5" parses to an undefined value
        /// that is written through unchanged.
        /// </summary>
        private void OnSetDirection1DirectionCommand(string value) {
            var tag = (TranslateDirection)Enum.Parse(typeof(DrabeVex.Interop.XformRectangularArrayManagerViewModel.TranslateDirection), value);
            Direction1Direction = tag;
            return;
        }


        /// <summary>
        /// Same parse as the first-direction handler, but assigned to Direction2Direction.
        /// </summary>
        private void OnSetDirection2DirectionCommand(string value) {
            var tag = (TranslateDirection)Enum.Parse(typeof(DrabeVex.Interop.XformRectangularArrayManagerViewModel.TranslateDirection), value);
            Direction2Direction = tag;
            return;
        }

        public unsafe TranslateDirection Direction1Direction
        {
            // Casts the native int back with no range check, so any integer the native side holds
            // comes back as a TranslateDirection.
            get { return (TranslateDirection)RawNativeModel->Direction1Direction; }
            set
            {
                // Writes straight into native memory and always raises PropertyChanged, even when
                // the value is unchanged. No destroyer is involved, because no managed object is
                // held.
                RawNativeModel->Direction1Direction = (int)value;
                RaisePropertyChanged("Direction1Direction");
            }
        }

        public unsafe TranslateDirection Direction2Direction
        {
            // Read on every access from the pointer RawNativeModel fetches, so nothing is cached
            // on the managed side.
            get { return (TranslateDirection)RawNativeModel->Direction2Direction; }
            set
            {
                // The enum is narrowed to its int value; for example, DefinedSide is written as 0.
                RawNativeModel->Direction2Direction = (int)value;
                RaisePropertyChanged("Direction2Direction");
            }
        }
    }

}
