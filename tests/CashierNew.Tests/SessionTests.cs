using System;
using CashierNew.application.app.network;
using CashierNew.application.model;
using Xunit;

namespace CashierNew.Tests
{
    [Collection("client")]
    public class SessionTests
    {
        private readonly ClientFixture client;

        public SessionTests(ClientFixture client)
        {
            this.client = client;
        }

        [Fact]
        public void PasswordLoginLoadsTheSession()
        {
            client.Login("admin");
            Assert.False(string.IsNullOrEmpty(CashierPool.loginResult.AccessToken));
            Assert.Contains("pay_refund", CashierPool.permissionList);
            Assert.NotNull(CashierPool.printSetting);
            Assert.StartsWith(System.IO.Path.GetDirectoryName(typeof(ClientFixture).Assembly.Location), AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
