/*
 * Checks what HelpDeskFactory returns for plain credentials: a HelpDeskOnline whose instance
 * information names its assembly and carries that assembly's version. It also checks that Dispose
 * can run twice, after which the instance no longer answers.
 */
using System;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Credential;
using BrariVan.Framework.Component;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    /// <summary>
    /// The start: the factory hands out a working HelpDesk, which Dispose leaves unusable.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void GetInstanceNamesThisAssemblyAndVersion()
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(new SecurityCredentials("starter"));

            InstanceInformation information = helpDesk.GetInstanceInformation();

            Assert.IsType<HelpDeskOnline>(helpDesk);
            Assert.Equal("BrariVan.Business.HelpDesk", information.Name);
            Assert.Equal(typeof(HelpDesk).Assembly.GetName().Version.ToString(), information.Version);
        }

        [Fact]
        public void DisposeLeavesTheInstanceUnusable()
        {
            HelpDesk helpDesk = HelpDeskFactory.GetInstance(new SecurityCredentials("starter"));

            // The second Dispose is expected not to throw. Any call after it is expected to fail
            // with NullReferenceException.
            helpDesk.Dispose();
            helpDesk.Dispose();

            Assert.Throws<NullReferenceException>(() => helpDesk.GetInstanceInformation());
        }
    }
}
