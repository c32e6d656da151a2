using System;
using System.Collections.Generic;

namespace NormeTor.Caltaro.API.Migrate
{
    /// <summary>
    /// Value of some property
    /// </summary>
    public interface IMigratePropertyValue
    {
        /// <summary>
        /// Value Id (should be the same in different files)
        /// </summary>
        Guid Id { get; }
        /// <summary>
        /// Property Id
        /// </summary>
        Guid PropertyId { get; }
        /// <summary>
        /// Inner (hierarchical) vlalues
        /// </summary>
        IList<IMigratePropertyValue> Childs { get; }
        /// <summary>
        /// Value
        /// </summary>
        object Value { get; }

    }
}
