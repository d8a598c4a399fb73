/*
 * Checks that GetDescription returns the stored text for 404 and a fixed fallback string for 200,
 * a code it does not list.
 */
using BRITEREX.WPF.WebBrowser;
using Xunit;

namespace BatchConvert.Tests
{
    public class WebBrowserTests
    {
        [Fact]
        public void GetDescription_KnownCodeHasItsTextAndUnknownCodeTheFallback()
        {
            Assert.Equal("requested resource could not be found", HttpStatusCodeCollection.GetDescription(404));
            Assert.Equal("Unknow HttpStatusCode", HttpStatusCodeCollection.GetDescription(200));
        }
    }
}
