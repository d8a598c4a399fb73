namespace BRITEREX.Menu.Trade.BatchConvert.Model
{
    /// <summary>
    /// PackageListFocusedRowChangedEventArgs imports this namespace; nothing in it is used, so it
    /// holds only this marker.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
