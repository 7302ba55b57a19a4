/*
 * Checks that GetSettingsServer passes its name to the server and that each ISettings method
 * carries arguments, answers and out values between the client and the server's fake.
 */
using Xunit;

namespace Ixvera.IFace.Systemconfig.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsServerAnswersGetSetAndPossibleValues()
        {
            using var connection = new Connection();
            var fake = Fake.Of<ISettings>();
            Fake.Of(connection.Server).Returns[typeof(ISettings)] = fake;

            var settings = connection.Client.GetSettingsServer("printer settings");

            Assert.Equal("printer settings", Fake.Of(connection.Server).LastCall.Args[0]);
            new Values(2).CallEveryMethod(settings, fake);
        }
    }
}
