using System;

namespace NormeTor.Caltaro.API
{
    /// <summary>
    /// Simple command for adhoc commands
    /// </summary>
    public interface IAddonSimpleCommand
    {
        /// <summary>
        /// Action for execution, if clicked
        /// </summary>
        /// <param name="paths">Selected items paths (may be <seealso cref="Guid"/>, path or empty for now)</param>
        void ExecuteCommand(string[] paths);
        /// <summary>
        /// Command name to be displayed
        /// </summary>
        string CommandName { get; }
        /// <summary>
        /// What root (if any) this command could be in
        /// </summary>
        MainMenuRoots MenuRoots { get; }
        /// <summary>
        /// Where should command be embedded
        /// </summary>
        MenuEmbeds MenuEmbeds { get; }
    }

    /// <summary>
    /// The main menu root that holds a simple command. None means the command is not under any
    /// root.
    /// </summary>
    public enum MainMenuRoots
    {
        None,
        Item,
        Catalog,
        View,
        Edit
    }
    /// <summary>
    /// Marked as flags, so values can be combined. For example Main | Context is 3, which places
    /// the command in both the main and the context menu.
    /// </summary>
    [Flags]
    public enum MenuEmbeds
    {
        None = 0,
        Main = 1,
        Context = 2,
        Thumb = 4
    }
}
