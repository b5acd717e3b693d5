using Alvovo.Entity;
using Xunit;

namespace Alvovo.Tests
{
    public class BuildTests
    {
        [Fact]
        public void ProgramAssemblyLoads()
        {
            Assert.Equal("Alvovo", typeof(CmdEntity).Assembly.GetName().Name);
        }
    }
}
