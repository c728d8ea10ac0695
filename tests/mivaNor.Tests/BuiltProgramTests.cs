/*
 * Loads the built program from a path kept in this test assembly's metadata, then checks its
 * product and version attributes and the header of its embedded PNG logo.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace mivaNor.Tests
{
    public class BuiltProgramTests
    {
        private static Assembly LoadProgram()
        {
            // First throws when no metadata entry has the key mivaNorExe, which fails both tests;
            // a relative path resolves against the working directory.
            string path = typeof(BuiltProgramTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                .First(a => a.Key == "mivaNorExe").Value;
            return Assembly.LoadFrom(Path.GetFullPath(path));
        }

        [Fact]
        public void SettingsLabelShowsProductNameAndPlainVersion()
        {
            // Settings shows Forms.Application.ProductName and ProductVersion, which read these attributes.
            Assembly program = LoadProgram();
            Assert.Equal("mivaNor", program.GetCustomAttribute<AssemblyProductAttribute>().Product);
            Assert.Equal("1.0.0", program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
        }

        [Fact]
        public void LogoIsEmbeddedAsPngUnderTheNameWindow1Reads()
        {
            using (Stream stream = LoadProgram().GetManifestResourceStream("mivaNor.pit.png"))
            {
                Assert.NotNull(stream);
                byte[] header = new byte[24];
                // One Read must return all 24 bytes, covering the signature, the IHDR length and
                // type, the width and the height.
                Assert.Equal(24, stream.Read(header, 0, 24));
                Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, header.Take(8).ToArray());
                Assert.Equal("IHDR", System.Text.Encoding.ASCII.GetString(header, 12, 4));
                // Width is stored big-endian at bytes 16 to 19, and unsigned bytes sum to zero
                // only when all of them are zero.
                Assert.True(header[16] + header[17] + header[18] + header[19] > 0, "width is zero");
                Assert.True(header[20] + header[21] + header[22] + header[23] > 0, "height is zero");
            }
        }
    }
}
