/*
 * Tests the shared helpers: the balloon shows without error, registry lookups fall back to a
 * default and keep it only when asked, and the connection event hands its code and description to
 * a subscriber.
 */
namespace JalriZo.Tests {
    using Microsoft.Win32;
    using System;
    using Xunit;

    public class CheckBankTests {
        /// <summary>
        /// Exposes the protected OnPCBConnection so the test can raise the event directly.
        /// </summary>
        private class RaisingCommunation : Communation {
            public void Raise(PCBConnectionArgs e) {
                base.OnPCBConnection(e);
            }
        }

        [Fact]
        public void BalloonShowsWithIconBesideAssembly() {
            new ClassShowBaloon().Show();
        }

        [Fact]
        public void GetRegistryReturnsDefaultAndStoresItOnlyOnRequest() {
            Communation Comm = new Communation();
            // Fresh GUID names keep these values apart from real settings and from earlier runs.
            string Stored = "Test" + Guid.NewGuid().ToString("N");
            string NotStored = "Test" + Guid.NewGuid().ToString("N");
            try {
                Assert.Equal("first", Comm.GetRegistry(NotStored, "first"));
                Assert.Equal("second", Comm.GetRegistry(NotStored, "second"));
                // The third argument stores the default, so the next lookup returns "first"
                // although it offers "second".
                Assert.Equal("first", Comm.GetRegistry(Stored, "first", true));
                Assert.Equal("first", Comm.GetRegistry(Stored, "second"));
            } finally {
                // Key?. covers a missing key, and false stops DeleteValue throwing when the value
                // is absent.
                using (RegistryKey Key = Registry.CurrentUser.OpenSubKey("DorvotroAccounting", true)) {
                    Key?.DeleteValue(Stored, false);
                }
            }
        }

        [Fact]
        public void PCBConnectionEventHandsOnCodeAndDescription() {
            RaisingCommunation Comm = new RaisingCommunation();
            PCBConnectionArgs Got = null;
            // Raising with no subscriber must not throw.
            Comm.Raise(new PCBConnectionArgs(1, "no handler yet"));
            Comm.PCBConnectionEvent += (sender, e) => Got = e;
            Comm.Raise(new PCBConnectionArgs(7, "refused"));
            Assert.Equal(7, Got.RetCode);
            Assert.Equal("refused", Got.ErrorDesctription);
        }
    }
}
