/*
 * Defines the choice sets behind the view model's CreateResultBy, ApplyDistanceBy and Direction
 * properties, which cast these values to and from int when they read or write the native model.
 * Members take their default values in declaration order (for example Copy = 0, Move = 1, Join =
 * 2). Reordering or inserting members therefore changes the integers the native side receives, and
 * it also changes how stored integers are read back.
 */
namespace DrabeVex.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Windows;
    using System.Windows.Markup;
    using QuameFen.MVVM;
    using ManagedUI.Interop;
    using ManagedUI.Shared;

    using ResultMethod = XformTranslateManagerViewModel.ResultMethod;
    using TranslateDistanceMethod = XformTranslateManagerViewModel.TranslateDistanceMethod;
    using TranslateDirection = XformTranslateManagerViewModel.TranslateDirection;
    using CplaneCoordinateMode = XformTranslateManagerViewModel.CplaneCoordinateMode;

    public partial class XformTranslateManagerViewModel : CommandDialogViewModel2
    {
        public enum ResultMethod
        {
            Copy,
            Move,
            Join
        }

        public enum TranslateDistanceMethod
        {
            BetweenEachCopy,
            AcrossAllCopies
        }

        public enum TranslateDirection
        {
            DefinedSide,
            OppositeSide,
            BothSides
        }

        public enum CplaneCoordinateMode
        {
            Default,
            LatheRadius,
            LatheDiameter
        }
    }
}
