namespace Progress_RadSearchBoxTyping
{
    using System;
    using ArtOfTest.WebAii.Core;

    public static class Program
    {
        // Does the test runner's part: a manager and a browser on the page given, then the coded step.
        public static void Main(string[] args)
        {
            var manager = new Manager();
            manager.LaunchNewBrowser();
            manager.ActiveBrowser.NavigateTo(args[0]);
            var codedMethod = new CodedMethod();
            codedMethod.CodedMethod_CodedStep();
            Console.WriteLine(codedMethod.Pages.ASPNETSearchBoxExample.ContentPlaceholder1RadSearchBox1InputText.Text);
        }
    }
}
