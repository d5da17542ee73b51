/*
 * Checks that a help-desk exception carries its error code and a default message filled with its
 * argument, here the name of whoever holds the lock.
 */
using BrariVan.Business.HelpDesk;
using Xunit;

namespace BrariVan.Business.HelpDesk.Tests
{
    public class ErrorTests
    {
        [Fact]
        public void ExceptionCarriesCodeAndFilledDefaultMessage()
        {
            HelpDeskException exception = new WorkOrderLockingException(HelpDeskErrorCode.LockWorkOrderError, "pat");

            Assert.Same(HelpDeskErrorCode.LockWorkOrderError, exception.ErrorCode);
            Assert.Equal("WorkOrder could not be locked.  Locked by pat.", exception.Message);
            Assert.Equal("Business.HelpDesk.028", exception.ErrorCode.Code);
        }
    }
}
