using System;

namespace NormeTor.Caltaro.API.Migrate
{
    /// <summary>
    /// A file entry given by a migration source. Id is what GetFileData and GetFileIndexedData take
    /// as fileId.
    /// </summary>
    public interface IMigrateFile
    {
        /// <summary>
        /// Unique file Id
        /// </summary>
        Guid Id { get; }
        /// <summary>
        /// Full and normalized source path
        /// </summary>
        string Path { get; }
        /// <summary>
        /// Is file offline (or deleted)
        /// </summary>
        bool IsOffline { get; }
    }
}
