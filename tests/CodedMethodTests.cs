/*
 * Launches a browser on searchbox.html, runs the coded step, then checks that the search box
 * input's value equals the text the step typed.
 */
namespace Progress_RadSearchBoxTyping.Tests
{
    using ArtOfTest.WebAii.Core;
    using Xunit;

    public class CodedMethodTests
    {
        [Fact]
        public void CodedStepTypesIntoTheSearchBoxInput()
        {
            var manager = new Manager();
            manager.LaunchNewBrowser();
            manager.ActiveBrowser.NavigateTo("searchbox.html");
            var codedMethod = new CodedMethod();

            codedMethod.CodedMethod_CodedStep();

            Assert.Equal("Coded step text", codedMethod.Pages.ASPNETSearchBoxExample.ContentPlaceholder1RadSearchBox1InputText.Text);
        }
    }
}
