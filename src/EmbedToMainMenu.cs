namespace NormeTor.Caltaro.API
{
    /// <summary>
    /// Default main menu embed
    /// </summary>
    public enum EmbedToMainMenu
    {
        /// <summary>
        /// DoNotEmbed keeps the add-on out of the main menu. The other values name the menu to
        /// embed it in.
        /// </summary>
        DoNotEmbed,
        Root,
        File,
        Edit,
        View,
        Catalog,
        Item,
        ItemActions,
        Publish
    }
}
