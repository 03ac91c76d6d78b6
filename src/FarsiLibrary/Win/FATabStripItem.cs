namespace FarsiLibrary.Win
{
    /// <summary>
    /// A tab of the tab strip: the item that <see cref="TabStripItemClosingEventArgs"/> and
    /// <see cref="TabStripItemChangedEventArgs"/> carry.
    /// </summary>
    public class FATabStripItem
    {
    }
}
