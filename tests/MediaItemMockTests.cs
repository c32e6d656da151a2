/*
 * Checks that MediaItemMock's FileName keeps only the last segment of the path it is built with.
 */
using System.IO;
using Xunit;

namespace NormeTor.Caltaro.API.Tests
{
    public class MediaItemMockTests
    {
        [Fact]
        public void FileNameDropsTheFolders()
        {
            MediaItemMock item = new MediaItemMock(Path.Combine("2024", "trip", "beach.jpg"), 7);

            Assert.Equal("beach.jpg", item.FileName);
        }
    }
}
