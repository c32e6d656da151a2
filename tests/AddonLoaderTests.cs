/*
 * Checks that AddonLoader creates migration sources by type name from an assembly file, using this
 * test assembly as the library.
 */
using System;
using System.Collections.Generic;
using NormeTor.Caltaro.API.Migrate;
using Xunit;

namespace NormeTor.Caltaro.API.Tests
{
    /// <summary>
    /// Plays a migration add-on for the loader; none of its members is called.
    /// </summary>
    public class FakeMigrateSource : IMigrateSource
    {
        /// <summary>
        /// Every member except SettingsXml throws, so the loader must call none of them when it
        /// creates the instance.
        /// </summary>
        public string SourceFileExtension => throw new NotSupportedException();
        public bool IsValid => throw new NotSupportedException();
        public bool LoadFromSource(string source) => throw new NotSupportedException();
        public string SettingsXml { get; set; }
        public string SourceName => throw new NotSupportedException();
        public bool ContainsHidedMetadata => throw new NotSupportedException();
        public bool IsSourceFolder => throw new NotSupportedException();
        public bool Initialize(string[] supportedFiles) => throw new NotSupportedException();
        public IList<IMigrateProperty> GetProperties() => throw new NotSupportedException();
        public Guid[] GetMappingForProperty(Guid propertyId) => throw new NotSupportedException();
        public IList<IMigrateFile> GetFiles(int pageIndex, int pageSize) => throw new NotSupportedException();
        public int FilesCount => throw new NotSupportedException();
        public IList<IMigratePropertyValue> GetPropertyValues(Guid propertyId) => throw new NotSupportedException();
        public IList<IMigratePropertyValue> GetPropertyValues(Guid propertyId, bool split) => throw new NotSupportedException();
        public IDictionary<Guid, object> GetFileData(Guid fileId) => throw new NotSupportedException();
        public IList<Guid> GetFileIndexedData(Guid fileId, Guid propertyId) => throw new NotSupportedException();
        public IList<Guid> GetFileIndexedData(Guid fileId, Guid propertyId, bool split) => throw new NotSupportedException();
    }

    public class AddonLoaderTests
    {
        [Fact]
        public void LoadsOnlyMigrateSourceTypesFromTheAssembly()
        {
            // Location is the file path of the test assembly, so the loader reads from disk the
            // same assembly that holds FakeMigrateSource.
            string library = typeof(FakeMigrateSource).Assembly.Location;
            AddonLoader loader = AddonLoader.GetLoader();

            // A type that implements IMigrateSource is created and returned as that concrete type.
            Assert.IsType<FakeMigrateSource>(loader.GetMigrateSource(library, typeof(FakeMigrateSource).FullName));
            // A name with no matching type gives null, not an exception.
            Assert.Null(loader.GetMigrateSource(library, "NormeTor.Caltaro.API.Tests.NoSuchSource"));
            // AddonLoaderTests exists in the assembly but doesn't implement IMigrateSource, so it
            // also gives null.
            Assert.Null(loader.GetMigrateSource(library, typeof(AddonLoaderTests).FullName));
        }
    }
}
