using System;

namespace NormeTor.Caltaro.API.Migrate
{
    /// <summary>
    /// Property for migration
    /// </summary>
    public interface IMigrateProperty
    {
        /// <summary>
        /// Unique property ID
        /// </summary>
        Guid Id { get; }
        /// <summary>
        /// Full and normalized name
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Is property indexed in source file
        /// </summary>
        bool IsIndexed { get; }
        /// <summary>
        /// May be this property indexed
        /// </summary>
        bool MayBeIndexed { get; }
        /// <summary>
        /// Value type for this property
        /// </summary>
        Type DataType { get; }

    }
}
