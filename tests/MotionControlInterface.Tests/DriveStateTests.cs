using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class DriveStateTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.True(true);
        }
    }
}
