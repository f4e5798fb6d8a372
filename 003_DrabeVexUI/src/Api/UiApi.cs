// DrabeVex.UI.Api: the namespace of the project's own UI helpers. SurfaceToSurfaceDeviationAnalysisManagerView
// names it beside ActiproSoftware.Windows.Media; the one helper it calls, GetDescendant<T>(predicate),
// comes from that namespace (stand-in in stubs/CNCSoftware.Controls), so nothing here is called yet.
namespace DrabeVex.UI.Api
{
}
