using System;
using System.Collections.Generic;

namespace NormeTor.Caltaro.API.Migrate
{
    /// <summary>
    /// Represent migration Source (files, folders, etc)
    /// </summary>
    public interface IMigrateSource
    {
        /// <summary>
        /// Supported filename extension (like ".dci")
        /// </summary>
        string SourceFileExtension { get; }
        /// <summary>
        /// Indicate that source is valid, and migration is possible
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Load Source definition from specific source, (catalog file, folder etc)
        /// </summary>
        /// <param name="source">Source</param>
        bool LoadFromSource(string source);
        /// <summary>
        /// Source Settings (serialized XmlString)
        /// </summary>
        string SettingsXml { get; set; }
        /// <summary>
        /// Full source name, for future refrence
        /// </summary>
        string SourceName { get; }
        /// <summary>
        /// Indicate, that source have custom (unknown) metadata fields, that must be hided (as cautch-all)
        /// </summary>
        bool ContainsHidedMetadata { get; }

        /// <summary>
        /// Indicate that this source represent metadata from FS, rather than catalog
        /// </summary>
        bool IsSourceFolder { get; }


        /// <summary>
        /// Intialize source before migration (for normalizing file list and so on)
        /// </summary>
        /// <param name="supportedFiles">The list of all supported file to migrate (as define in addon manifest)</param>
        bool Initialize(string[] supportedFiles);

        /// <summary>
        /// Properties
        /// </summary>
        IList<IMigrateProperty> GetProperties();

        /// <summary>
        /// Map Caltaro property id to source field id (in most cases it will be dictionary of text fields, flags, etc)
        /// </summary>
        /// <param name="propertyId">Caltaro property id</param>
        /// <returns>Array of source property ids (dict, flag, etc)</returns>
        Guid[] GetMappingForProperty(Guid propertyId);


        /// <summary>
        /// Get files for migration (page potentially has fixed size)
        /// </summary>
        /// <param name="pageIndex">Page index from 0 upto PagesCount</param>
        /// <param name="pageSize">Records in page</param>
        IList<IMigrateFile> GetFiles(int pageIndex, int pageSize);

        /// <summary>
        /// Total filescount in sourceq
        /// </summary>
        int FilesCount { get; }

        /// <summary>
        /// Get property values by property id
        /// </summary>
        IList<IMigratePropertyValue> GetPropertyValues(Guid propertyId);

        /// <summary>
        /// Get property values by property id
        /// </summary>
        /// <param name="propertyId">Caltaro property id</param>
        /// <param name="split">Indicate that values should be splited by get</param>
        IList<IMigratePropertyValue> GetPropertyValues(Guid propertyId, bool split);

        /// <summary>
        /// Get all non-indexed values for unique file id
        /// </summary>
        /// <param name="fileId">File id</param>
        IDictionary<Guid, object> GetFileData(Guid fileId);
        /// <summary>
        /// Get indexed values (dict records ids) for specific file id and specific property
        /// </summary>
        /// <param name="fileId">File id</param>
        /// <param name="propertyId">Property id</param>
        IList<Guid> GetFileIndexedData(Guid fileId, Guid propertyId);
        /// <summary>
        /// Get all indexed values for unique file id
        /// </summary>
        /// <param name="fileId">File id</param>
        /// <param name="propertyId">Property id</param>
        /// <param name="split">Indicate that values should be splited by get</param>
        IList<Guid> GetFileIndexedData(System.Guid fileId, System.Guid propertyId, bool split);
    }
}
