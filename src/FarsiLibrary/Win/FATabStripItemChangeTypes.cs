namespace FarsiLibrary.Win
{
    /// <summary>
    /// The kinds of change that <see cref="TabStripItemChangedEventArgs"/> reports: an item
    /// closed, or the selected item changed.
    /// </summary>
    public enum FATabStripItemChangeTypes
    {
        Removed,
        SelectionChanged
    }
}
