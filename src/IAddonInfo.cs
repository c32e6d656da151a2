namespace NormeTor.Caltaro.API
{
    /// <summary>
    /// Interface represent addin version and information
    /// </summary>
    public interface IAddonInfo
    {
        /// <summary>
        /// Addon name
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Addon GUID
        /// </summary>
        System.Guid Guid { get; }
        /// <summary>
        /// Overview of changes
        /// </summary>
        string WhatsNew { get; }
        /// <summary>
        /// Addon description
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Copyright
        /// </summary>
        string Copyright { get; }
        /// <summary>
        /// Version (used for confirm need of update)
        /// </summary>
        string Version { get; }
        /// <summary>
        /// Author or company
        /// </summary>
        string Authors { get; }
        /// <summary>
        /// Help URL (should be complete uri)
        /// </summary>
        string HelpUrl { get; }
        /// <summary>
        /// Minimal Caltaro client version (For updates compatibility)
        /// </summary>
        string MinimalVersion { get; }
        /// <summary>
        /// Update URL for check vesion.xml (if applicaple)
        /// </summary>
        string UpdateUrl { get; }
        /// <summary>
        /// Home page URL for contacts
        /// </summary>
        string HomePage { get; }
    }
}
