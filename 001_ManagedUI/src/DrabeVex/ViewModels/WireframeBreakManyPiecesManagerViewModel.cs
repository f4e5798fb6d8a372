/*
 * Turns string command parameters into enum values and assigns them, so the setters write the
 * native model and raise PropertyChanged.
 */
using System;
using QuameFen.MVVM;
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// View model for the Wireframe Break Many Pieces Manager
    /// </summary>
    public partial class WireframeBreakManyPiecesManagerViewModel : CommandDialogViewModel2
    {
        private void OnSetMethodCommand(string value)
        {
            // Enum.Parse is case-sensitive and also accepts digits: "Tolerance" and "1" both give
            // Tolerance, while an unknown name throws.
            Method = (SegmentationMethod)Enum.Parse(typeof(SegmentationMethod), value);
        }

        private void OnSetBreakActionCommand(string value)
        {
            BreakAction = (PostBreakAction)Enum.Parse(typeof(PostBreakAction), value);
        }
    }
}
