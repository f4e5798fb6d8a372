// Stand-in for the CAD core's native observable-model proxy that the view model bases point at.
public struct IObservableModelProxy
{
}
