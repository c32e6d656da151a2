/*
 * Checks AddonHelper: the settings XML round trip, serializer caching with extra types, and file
 * size text in bytes, KB, MB and GB.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Xunit;

namespace NormeTor.Caltaro.API.Tests
{
    public class TestSettings
    {
        public string Destination;
        public int Quality;
        public BaseOption Option;
    }

    public class BaseOption
    {
        public string Name;
    }

    public class DerivedOption : BaseOption
    {
        public int Level;
    }

    public class AddonHelperTests
    {
        [Fact]
        public void SettingsSavedAsXmlLoadBackAndForeignXmlGivesNull()
        {
            string xml = AddonHelper.SaveSettings(new TestSettings { Destination = "/tmp/out", Quality = 80 });

            TestSettings loaded = (TestSettings)AddonHelper.LoadSettings(typeof(TestSettings), xml);

            Assert.Equal("/tmp/out", loaded.Destination);
            Assert.Equal(80, loaded.Quality);
            // A root element that doesn't match the type gives null instead of an exception.
            Assert.Null(AddonHelper.LoadSettings(typeof(TestSettings), "<OtherSettings />"));
        }

        [Fact]
        public void SerializerWithExtraTypesKeepsDerivedMember()
        {
            // The plain serializer for the same type is cached first; the extra types must not get it.
            AddonHelper.GetCachedXMLSerializer(typeof(TestSettings));
            XmlSerializer serializer = AddonHelper.GetCachedXMLSerializer(typeof(TestSettings), new[] { typeof(DerivedOption) });
            StringWriter writer = new StringWriter();
            // Option is typed BaseOption, so writing and reading back a DerivedOption works only
            // because DerivedOption is among the serializer's extra types.
            serializer.Serialize(writer, new TestSettings { Option = new DerivedOption { Name = "sharpen", Level = 3 } });

            TestSettings loaded = (TestSettings)serializer.Deserialize(new StringReader(writer.ToString()));

            DerivedOption option = Assert.IsType<DerivedOption>(loaded.Option);
            Assert.Equal("sharpen", option.Name);
            Assert.Equal(3, option.Level);
        }

        /// <summary>
        /// Sizes go in steps of 1024: 1536 is 1.5 KB, 5242880 is 5*1024*1024, 3221225472 is
        /// 3*1024^3, and a negative size also gets a unit.
        /// </summary>
        [Theory]
        [InlineData(1023L, "1023 Bytes")]
        [InlineData(1536L, "1.50 KB")]
        [InlineData(5242880L, "5.00 MB")]
        [InlineData(3221225472L, "3.00 GB")]
        [InlineData(-1073741824L, "-1.00 GB")]
        public void FileSizeTextInEachUnit(long fileSize, string expected)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Invariant culture fixes the decimal point as a dot, and the finally restores the
            // thread's culture for later tests.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal(expected, AddonHelper.FormatFileSize(fileSize));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
